/*
 * Holds an employee NPC's component references and two modifiers that depend on progress. Start
 * derives base speed and work modifiers from how many items are available compared with the wares
 * in the game. The properties then add the shoe and glove upgrade levels each time they are read.
 * Components are fetched in Awake and Start, so the accessors return null before those run.
 */
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.Serialization;

namespace Quatabex.Core
{
    public class Employee : MonoBehaviour
    {
        [SerializeField]
        private ScriptableObjectArchitecture.BoolVariable chesterEmployed;
        [SerializeField]
        private ScriptableObjectArchitecture.BoolVariable graceEmployed;
        public ScriptableObjectArchitecture.IntVariable employeeShoeLvl;
        public ScriptableObjectArchitecture.IntVariable employeeGloveLvl;
    
        [Header("AI Parameters")]
        public bool playerRequestedInteraction;
    
        [HideInInspector]
        public Customer interactionTarget;
        [FormerlySerializedAs("interactionStatus"), HideInInspector]
        public CustomerInteractionStatus customerInteractionStatus;
    
        /// <summary>
        /// Output ranges for the maps in Start: speed from 1.65 to 2.1, and work from 0 to 0.75
        /// before it is subtracted from 1.
        /// </summary>
        private static Vector2 speedOutVal = new Vector2(1.65f, 2.1f);
        private static Vector2 workOutVal = new Vector2(0, 0.75f);
    
        private BinderBlackboard _blackboard;
    
        private HumanController _humanController;
        private InventoryHolder _inventoryHolder;
        private NPC _npc;

        private float _speedModifier;
        private float _workModifier;

        public IBlackBoard BlackBoard {
            get => _blackboard;
        }
    
        public HumanController HumanController {
            get => _humanController;
        }

        public InventoryHolder InventoryHolder {
            get => _inventoryHolder;
        }
    
        public NPC Npc {
            get => _npc;
        }

        public float SpeedModifier
        {
            // Each shoe level adds 0.2; a base of 1.65 at level 2 gives 2.05, with no upper clamp.
            get => _speedModifier + 0.2f * employeeShoeLvl.Value;
        }
        
        public float WorkModifier
        {
            // Each glove level subtracts 0.1 and the result is clamped to 0..1, so a base of 0.5
            // at level 7 reads 0.
            get => Mathf.Clamp(_workModifier - 0.1f * employeeGloveLvl.Value, 0, 1);
        }

        private void Awake()
        {
            _npc = GetComponent<NPC>();
        }

        private void Start()
        {
            _blackboard = GetComponent<BinderBlackboard>();
            _humanController = GetComponent<HumanController>();
            _inventoryHolder = _humanController.InventoryHolder;

            // Compute the speed modifier
            int numberOfAvailableItems = GlobalDataManager.Instance.AvailableItemsId.Count;
            // Maps the available item count from the input range 5 to NumWaresInTheGame onto
            // speedOutVal.
            _speedModifier = Num.Map(
                numberOfAvailableItems,
                new Vector2(5, GlobalDataManager.Instance.NumWaresInTheGame),
                speedOutVal
            );

            // Compute the work modifier
            _workModifier = 1 - Num.Map(
                numberOfAvailableItems,
                new Vector2(5, GlobalDataManager.Instance.NumWaresInTheGame),
                workOutVal
            );
        }

        // Note: It's safe to not reassign the inventory holder because inventory lives as long as the employee.
        // It is reassigned in case there are existing saves or other edge cases.
        public void InventoryHolderSanityCheck()
        {
            _inventoryHolder = GetComponent<InventoryHolder>();
        }
    }
}
