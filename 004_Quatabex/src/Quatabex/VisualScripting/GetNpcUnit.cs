/*
 * A visual scripting node that looks up an NPC by name when it is entered and exposes that NPC and
 * several of its components as outputs. Enter stores the result of NPC.GetNPCByName in a field.
 * Every output reads that field when it is requested, so all outputs reflect the last lookup made
 * by this unit instance.
 */
using Quatabex.Core;
using Unity.VisualScripting;


namespace Quatabex.VisualScripting
{
    [UnitTitle("Get NPC")]
    [UnitCategory("Quatabex")]
    [TypeIcon(typeof(NPC))]
    public class GetNpcUnit : Unit
    {
        [DoNotSerialize]
        public ValueInput NpcNameIn;


        /// <summary>
        /// This field is shared by every flow that passes through this unit instance, and each
        /// later Enter replaces it. It stays null until Enter has run.
        /// </summary>
        private NPC _npc;


        [DoNotSerialize] // No need to serialize ports.
        [PortLabelHidden] // Hide the label on the port.
        public ControlInput Input { get; private set; }


        [DoNotSerialize] // No need to serialize ports.
        [PortLabelHidden] // Hide the label on the port.
        public ControlOutput Output { get; private set; }


        [DoNotSerialize]
        public ValueOutput NpcOut { get; private set; }

        [DoNotSerialize]
        public ValueOutput GameObjectOut { get; private set; }

        [DoNotSerialize]
        public ValueOutput TransformOut { get; private set; }

        [DoNotSerialize]
        public ValueOutput InventoryOut { get; private set; }
        [DoNotSerialize]
        public ValueOutput BlackboardOut { get; private set; }

        [DoNotSerialize]
        public ValueOutput AiPathOut { get; private set; }

        [DoNotSerialize]
        public ValueOutput HumanCommonGfxOut { get; private set; }

        [DoNotSerialize]
        public ValueOutput ThoughtBubbleOut { get; private set; }


        // Called automatically by Bolt when the Unit is initializing.
        // It is responsible for declaring ports.
        protected override void Definition()
        {
            Input = ControlInput("input", Enter);
            Output = ControlOutput("output");


            NpcNameIn = ValueInput("name", string.Empty);


            NpcOut = ValueOutput("npc", (flow) => _npc);
            GameObjectOut = ValueOutput("gameObject", (flow) => _npc.gameObject);
            TransformOut = ValueOutput("transform", (flow) => _npc.transform);
            // Reaches the inventory through InventoryHolder, so this output needs the NPC to have
            // one.
            InventoryOut = ValueOutput("inventory", (flow) => _npc.InventoryHolder.Inventory);
            BlackboardOut = ValueOutput("blackboard", (flow) => _npc.BlackBoard);
            AiPathOut = ValueOutput("aiPath", (flow) => _npc.AIPath);
            HumanCommonGfxOut = ValueOutput("humanCommonGfx", (flow) => _npc.HumanCommonGfx);
            ThoughtBubbleOut = ValueOutput("thoughtBubble", (flow) => _npc.ThoughtBubble);
        }


        private ControlOutput Enter(Flow flow)
        {
            string NpcName = flow.GetValue<string>(NpcNameIn);
            // Value outputs are only evaluated when something requests them, so the lookup has to
            // happen here, before anything downstream reads them.
            _npc = NPC.GetNPCByName(NpcName);
            return Output;
        }
    }
}
