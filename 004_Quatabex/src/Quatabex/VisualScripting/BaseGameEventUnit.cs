using Unity.VisualScripting;
using ScriptableObjectArchitecture;


namespace Quatabex.VisualScripting
{
    public abstract class BaseGameEventUnit<TArgs, TGameEvent> : Unit
        where TGameEvent : GameEventBase<TArgs>
    {
        private GraphReference _graphReference;
        private bool _isCoroutine;
        private TArgs _argsValue;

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

            ArgsOut = ValueOutput(typeof(TArgs).Name, (flow) => _argsValue);
        }


        private ControlOutput EnterRegister(Flow flow)
        {
            _graphReference = flow.stack.AsReference();
            TGameEvent gameEvent = flow.GetValue<TGameEvent>(EventIn);
            _isCoroutine = flow.GetValue<bool>(IsCoroutineIn);
            gameEvent.AddListener(OnEventRaised);
            return AfterRegisterOut;
        }


        private ControlOutput EnterUnregister(Flow flow)
        {
            _graphReference = null;
            TGameEvent gameEvent = flow.GetValue<TGameEvent>(EventIn);
            gameEvent.RemoveListener(OnEventRaised);
            return AfterUnregisterOut;
        }

        private void OnEventRaised(TArgs args)
        {
            _argsValue = args;
            if (_isCoroutine)
            {
                Flow.New(_graphReference).StartCoroutine(OnInvokedOut);
            }
            else
            {
                Flow.New(_graphReference).Run(OnInvokedOut);
            }
        }
    }
}
