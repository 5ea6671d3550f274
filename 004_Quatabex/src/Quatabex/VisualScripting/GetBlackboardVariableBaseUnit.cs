using Quatabex.Utility;
using Unity.VisualScripting;
using UnityEngine;


namespace Quatabex.VisualScripting
{
    public abstract class GetBlackboardVariableBaseUnit : Unit
    {
        [DoNotSerialize]
        public ValueOutput IntResult;
        [DoNotSerialize]
        public ValueOutput FloatResult;
        [DoNotSerialize]
        public ValueOutput StringResult;


        private object _resultValue;



        protected abstract IBlackBoard GetBlackboard();


        /// <summary>
        /// The entry point for the action.
        /// </summary>
        [DoNotSerialize] // No need to serialize ports.
        [PortLabelHidden] // Hide the label on the port.
        public ControlInput Input { get; private set; }

        /// <summary>
        /// The exit point for the action.
        /// </summary>
        [DoNotSerialize] // No need to serialize ports.
        [PortLabelHidden] // Hide the label on the port.
        public ControlOutput Output { get; private set; }


        /// <summary>
        /// Input variable name.
        /// </summary>

        [DoNotSerialize] // No need to serialize ports.
        [PortLabelHidden] // Hide the label on the port.
        public ValueInput VariableNameIn { get; private set; }



        // Called automatically by Bolt when the Unit is initializing.
        // It is responsible for declaring ports.
        protected override void Definition()
        {
            // Define a control input for the trigger.
            // The Trigger string is the key used to identify the input.
            // The Enter string is the key used to identify the function
            // that corresponds to this input.
            // The function must return a ControlOutput, which will define
            // the flow going forward after this node is triggered.
            Input = ControlInput("inputTrigger", Enter);

            // Define a control output, which is the default for Bolt. See above.
            Output = ControlOutput("outputTrigger");


            VariableNameIn = ValueInput("variableName", "$VariableName");


            IntResult = ValueOutput("intValue", (flow) => (int)_resultValue);
            FloatResult = ValueOutput("floatValue", (flow) => (float)_resultValue);
            StringResult = ValueOutput("stringValue", (flow) => (string)_resultValue);


            //// Required means that the value or control input is required to trigger
            //// the node. A control input is said to be triggered if it is entered,
            //// i.e. the previous node calls it via a control output, or, if no
            //// control inputs are required on the node, the node is automatically entered.

            Requirement(VariableNameIn, Input);
            Succession(Input, Output);
            Assignment(Input, IntResult);
            Assignment(Input, FloatResult);
            Assignment(Input, StringResult);
        }



        protected virtual ControlOutput Enter(Flow flow)
        {
            string variableName = flow.GetValue<string>(VariableNameIn);
            if (variableName.StartsWith("$"))
            {
                variableName = variableName.Substring(1);
                _resultValue = this.GetBlackboard().GetValue(variableName);
                return Output;
            }
            else
            {
                Debug.LogError($"[Get Quatabex Blackboard Variable]: Variable name is expected to start with a $ sign. Actual value: {variableName}");
                return null;
            }
        }
    }
}
