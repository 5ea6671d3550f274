/*
 * A generic visual scripting node that subscribes a graph to a ScriptableObject game event and
 * fires its On Invoked output each time the event is raised. Entering Register reads the Event and
 * IsCoroutine inputs, stores a reference to the current graph stack in per-graph data and adds a
 * cached listener. Entering Unregister clears that reference and removes the same listener. When
 * the event is raised, OnEventRaised stores the arguments so the args output can read them, then
 * starts a new flow from the saved reference, either as a coroutine or run at once.
 */
using System;
using Unity.VisualScripting;
using ScriptableObjectArchitecture;


namespace Quatabex.VisualScripting
{
    public abstract class BaseGameEventUnit<TArgs, TGameEvent> : Unit, IGraphElementWithData
        where TGameEvent : GameEventBase<TArgs>
    {
        // Kept for each machine that runs the graph, as one graph asset may serve several objects.
        private sealed class Data : IGraphElementData
        {
            public GraphReference graphReference;
            public bool isCoroutine;
            public TArgs argsValue;
            public Action<TArgs> onEventRaised;
        }

        public IGraphElementData CreateData() => new Data();

        [DoNotSerialize]
        public ControlInput RegisterIn { get; private set; }

        [DoNotSerialize]
        public ControlInput UnregisterIn { get; private set; }

        [DoNotSerialize]
        public ControlOutput AfterRegisterOut { get; private set; }

        [DoNotSerialize]
        public ControlOutput AfterUnregisterOut { get; private set; }

        [DoNotSerialize]
        public ControlOutput OnInvokedOut { get; private set; }

        [DoNotSerialize]
        public ValueInput EventIn { get; private set; }

        [DoNotSerialize]
        public ValueInput IsCoroutineIn { get; private set; }

        [DoNotSerialize]
        public ValueOutput ArgsOut { get; private set; }



        protected override void Definition()
        {
            RegisterIn = ControlInput("Register", EnterRegister);
            UnregisterIn = ControlInput("Unregister", EnterUnregister);
            
            EventIn = ValueInput<TGameEvent>("Event", default(TGameEvent));
            IsCoroutineIn = ValueInput<bool>("IsCoroutine", false);

            AfterRegisterOut = ControlOutput("After Register");
            AfterUnregisterOut = ControlOutput("After Unregister");
            OnInvokedOut = ControlOutput("On Invoked");

            // Reads the arguments stored by the latest raise for this graph, so it holds a real
            // value only inside or after an On Invoked flow.
            ArgsOut = ValueOutput(typeof(TArgs).Name, (flow) => flow.stack.GetElementData<Data>(this).argsValue);
        }


        private ControlOutput EnterRegister(Flow flow)
        {
            Data data = flow.stack.GetElementData<Data>(this);
            data.graphReference = flow.stack.AsReference();
            TGameEvent gameEvent = flow.GetValue<TGameEvent>(EventIn);
            data.isCoroutine = flow.GetValue<bool>(IsCoroutineIn);
            // The delegate is created once per data instance and then reused, so RemoveListener in
            // EnterUnregister gets the very instance that was added; a new lambda would not match
            // it.
            data.onEventRaised ??= args => OnEventRaised(data, args);
            gameEvent.AddListener(data.onEventRaised);
            return AfterRegisterOut;
        }


        private ControlOutput EnterUnregister(Flow flow)
        {
            Data data = flow.stack.GetElementData<Data>(this);
            data.graphReference = null;
            TGameEvent gameEvent = flow.GetValue<TGameEvent>(EventIn);
            gameEvent.RemoveListener(data.onEventRaised);
            return AfterUnregisterOut;
        }

        private void OnEventRaised(Data data, TArgs args)
        {
            data.argsValue = args;
            if (data.isCoroutine)
            {
                Flow.New(data.graphReference).StartCoroutine(OnInvokedOut);
            }
            else
            {
                Flow.New(data.graphReference).Run(OnInvokedOut);
            }
        }
    }
}
