/*
 * A visual scripting node with no control ports that exposes the player and several of its
 * components as value outputs. Each output resolves PlayerController.Instance when it is read, so
 * the values reflect the current player instance rather than one cached when the graph started.
 */
using Quatabex.Core;
using Unity.VisualScripting;
using UnityEngine;


namespace Quatabex.VisualScripting
{
    [UnitTitle("Player")]
    [UnitCategory("Quatabex")]
    [TypeIcon(typeof(PlayerController))]
    public class PlayerUnit : Unit
    {
        [DoNotSerialize]
        public ValueOutput PlayerOut { get; private set; }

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




        // Called automatically by Bolt when the Unit is initializing.
        // It is responsible for declaring ports.
        protected override void Definition()
        {
            // With no control ports, graphs can read these outputs at any time without entering
            // the node.
            PlayerOut = ValueOutput("playerController", (flow) => PlayerController.Instance);
            GameObjectOut = ValueOutput("gameObject", (flow) => PlayerController.Instance.gameObject);
            TransformOut = ValueOutput("transform", (flow) => PlayerController.Instance.transform);
            // Goes through InventoryHolder on each read, so it returns whichever inventory the
            // holder points to at that moment.
            InventoryOut = ValueOutput("inventory", (flow) => PlayerController.Instance.InventoryHolder.Inventory);
            BlackboardOut = ValueOutput("blackboard", (flow) => PlayerController.Instance.BlackBoard);
            AiPathOut = ValueOutput("aiPath", (flow) => PlayerController.Instance.AIPath);
            HumanCommonGfxOut = ValueOutput("humanCommonGfx", (flow) => PlayerController.Instance.HumanCommonGfx);
        }
    }
}
