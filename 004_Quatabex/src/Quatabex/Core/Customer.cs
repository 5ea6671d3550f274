/*
 * Runs a shopper through four phases, each planned in Update only when its HumanController's
 * behaviour queue is empty. Shopping fetches the listed wares from the nearest shelf or fridge and
 * may chat or buy on impulse. Queueing joins the emptiest line, AtBelt waits for the cash register
 * to set hasCompletedCheckout, and Leaving walks back to where the customer was first enabled and
 * destroys it. The conveyor belt and cash register report progress only through enqueuedInBelt and
 * hasCompletedCheckout. Patience drains only while waiting to pay, and the waiting trees are
 * guarded by patience and shop status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CleverCrow.Fluid.BTs.Tasks;
using CleverCrow.Fluid.BTs.Trees;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Quatabex.Core
{
    /// <summary>
    /// How a customer behaves: more or less patient, chatty or impulsive.
    /// </summary>
    public enum PersonalityType
    {
        /// <summary>
        /// Starts with 1.2 times maxPatience.
        /// </summary>
        Friendly,
        /// <summary>
        /// Never starts a chat, though another customer can still pick it as a partner.
        /// </summary>
        Shy,
        /// <summary>
        /// Starts with 0.7 times maxPatience.
        /// </summary>
        Grumpy,
        /// <summary>
        /// Twice the chance to start a chat.
        /// </summary>
        Chatty,
        /// <summary>
        /// Twice the chance of an impulse buy.
        /// </summary>
        Impulsive
    }

    /// <summary>
    /// A predefined shopping list of a customer (dialogue scripts can ask for one).
    /// </summary>
    [Serializable]
    public class CustomShoppingList
    {
        [Serializable]
        public class Entry
        {
            /// <summary>
            /// Looked up in ItemDatabase; an id it doesn't resolve adds nothing.
            /// </summary>
            public string itemId;
            /// <summary>
            /// Values below 1 are raised to 1 when the list is applied.
            /// </summary>
            public int quantity = 1;
        }

        public List<Entry> entries = new List<Entry>();
    }

    /// <summary>
    /// A shopper. With a shopping list, the customer walks from shelf to fridge taking the wares on the list (and
    /// maybe one more on impulse), sometimes stops to chat with another customer, then lines up at the emptiest
    /// checkout, lets the conveyor belt take it, waits to be served and walks out. Waiting to pay uses up its
    /// patience; with none left, or when the shop closes, it leaves unserved.
    /// Each step is a small behaviour tree handed to its <see cref="HumanController"/>; a new step is planned
    /// whenever the controller has nothing left to run.
    /// </summary>
    public class Customer : MonoBehaviour
    {
        private enum Phase { Shopping, Queueing, AtBelt, Leaving }

        /// <summary>
        /// The initiator gets this close to its partner; the answerer accepts 0.1 more.
        /// </summary>
        private const float ChatProximity = 1.5f;
        /// <summary>
        /// Seconds given to both partners to come together before the chat sequence fails.
        /// </summary>
        private const float ChatWaitDuration = 8f;
        /// <summary>
        /// Counts planned fetches, not successful ones: after three fetch trees for one item, it is
        /// marked unavailable even if stock appears later.
        /// </summary>
        private const int MaxFetchAttempts = 3;

        [Header("Profile")]
        public PersonalityType personality = PersonalityType.Friendly;
        [Tooltip("Portrait shown in thought bubbles and in the customer database.")]
        public Sprite sprite;

        [Header("Patience")]
        [SerializeField] private float maxPatience = 90f;
        [Tooltip("Patience lost per second while waiting to pay.")]
        [SerializeField] private float patienceLossPerSecond = 1f;
        /// <summary>
        /// Set in Awake from maxPatience and personality, scaled by loyalty in Start, drained by
        /// UpdatePatience and never below 0.
        /// </summary>
        public float currentPatience;
        [Tooltip("Seconds of hesitation (min, max) before placing each ware on the conveyor belt.")]
        public Vector2 hesitancy = new Vector2(0.3f, 1f);

        [Header("Shopping")]
        [SerializeField] private List<CustomShoppingList> customShoppingLists = new List<CustomShoppingList>();
        [Tooltip("How close to a shelf the customer stands to take wares.")]
        [SerializeField] private float shelfProximity = 1.2f;
        [Tooltip("Where the customer stands relative to a fridge to open it.")]
        [SerializeField] private Vector2 fridgePickupOffset = new Vector2(0f, -1f);
        [Tooltip("Seconds (min, max) spent looking at a shelf before taking wares.")]
        [SerializeField] private Vector2 browseDuration = new Vector2(0.5f, 1.5f);
        [Tooltip("Chance to also take one ware that is not on the list.")]
        [SerializeField, Range(0f, 1f)] private float impulseBuyChance = 0.15f;

        [Header("Chatting")]
        [Tooltip("Chance, between two wares, to go and chat with a customer nearby.")]
        [SerializeField, Range(0f, 1f)] private float chatChance = 0.1f;
        [SerializeField] private float chatRadius = 4f;
        [SerializeField] private float chatDuration = 3f;

        [Header("Feedback")]
        [SerializeField] private Sprite angryIcon;
        [SerializeField] private Sprite happyIcon;

        [Header("Asset References")]
        [SerializeField] private CustomerCollection customersInSceneCollection;
        [SerializeField] private CustomerGameEvent customerLeftShopEvent;

        /// <summary>
        /// Chat partner; while a chat is set up both customers point at each other.
        /// </summary>
        [HideInInspector] public Customer interactionTarget;
        /// <summary>
        /// A partner that leaves sets Failure here, which makes the answerer drop the chat.
        /// </summary>
        [HideInInspector] public CustomerInteractionStatus customerInteractionStatus;
        /// <summary>Set by the conveyor belt once it has taken the customer out of the line.</summary>
        [HideInInspector] public bool enqueuedInBelt;
        /// <summary>Set by the cash register once the customer has paid.</summary>
        [HideInInspector] public bool hasCompletedCheckout;

        private readonly ShoppingList _shoppingList = new ShoppingList();
        /// <summary>
        /// Items placed here are skipped for the rest of the visit.
        /// </summary>
        private readonly HashSet<Item> _unavailableItems = new HashSet<Item>();
        private readonly Dictionary<Item, int> _fetchAttempts = new Dictionary<Item, int>();

        private NPC _npc;
        private HumanController _humanController;
        private InventoryHolder _inventoryHolder;
        private QueueBehavior _queueBehavior;
        private Phase _phase = Phase.Shopping;
        private Vector2 _exitPosition;
        /// <summary>
        /// Lets only the first OnEnable fix the exit, so re-enabling keeps the original position.
        /// </summary>
        private bool _exitPositionSet;
        /// <summary>
        /// Tells the partners apart: only the answerer runs TryAnswerChat.
        /// </summary>
        private bool _isChatInitiator;
        /// <summary>
        /// Set on both partners, so each customer chats at most once, whether it started the chat
        /// or answered it.
        /// </summary>
        private bool _hasChatted;
        private bool _impulseBuyDone;
        /// <summary>
        /// Written by the join step of the queue tree; true only when joining failed, which makes
        /// PlanQueueing retry instead of leaving.
        /// </summary>
        private bool _queueWasFull;
        /// <summary>
        /// Makes RecordVisit run at most once per customer.
        /// </summary>
        private bool _recordedVisit;

        #region Properties

        public ShoppingList ShoppingList => _shoppingList;

        /// <summary>
        /// These accessors call GetComponent on first use and cache the result; Unity's bool check
        /// re-fetches a destroyed component.
        /// </summary>
        public NPC Npc => _npc ? _npc : _npc = GetComponent<NPC>();

        public HumanController HumanController => _humanController ? _humanController : _humanController = GetComponent<HumanController>();

        public InventoryHolder InventoryHolder => _inventoryHolder ? _inventoryHolder : _inventoryHolder = GetComponent<InventoryHolder>();

        /// <summary>
        /// Not cached: each access calls GetComponent.
        /// </summary>
        public IBlackBoard BlackBoard => GetComponent<BinderBlackboard>();

        private QueueBehavior QueueBehavior => _queueBehavior ? _queueBehavior : _queueBehavior = GetComponent<QueueBehavior>();

        /// <summary>
        /// Also the key for the customer database, so customers sharing NpcSettings share a record.
        /// </summary>
        private string NpcName => Npc && Npc.NpcSettings ? Npc.NpcSettings.npcName : gameObject.name;

        /// <summary>
        /// Null without a Shop instance; then IsShopClosed is false and PlanShopping's closing
        /// check still allows browsing.
        /// </summary>
        private static ShopStatus? CurrentShopStatus => Shop.Instance ? Shop.Instance.ShopStatus : (ShopStatus?)null;

        private static bool IsShopClosed => CurrentShopStatus == ShopStatus.Closed;

        #endregion

        #region Shopping lists

        /// <summary>A random list among the wares the shop sells (longer the more wares it has; vendor posters add their
        /// wares).</summary>
        public void PopulateShoppingList()
        {
            // Cleared first so the generator fills an empty list.
            _shoppingList.Clear();
            ShoppingListGenerator.Populate(_shoppingList);
        }

        /// <summary>One of the customer's predefined lists; a random list if there is no such list.</summary>
        public void CustomShoppingList(int customerIndex)
        {
            if (customerIndex < 0 || customerIndex >= customShoppingLists.Count || customShoppingLists[customerIndex] == null)
            {
                Debug.LogWarning($"[Customer: {NpcName}]: No custom shopping list {customerIndex}, using a random one.", this);
                PopulateShoppingList();
                return;
            }

            _shoppingList.Clear();
            foreach (CustomShoppingList.Entry entry in customShoppingLists[customerIndex].entries)
            {
                // Null entries, a missing database or unknown ids add nothing, so the list can end
                // up empty; such a customer then leaves with nothing unless an impulse buy
                // succeeds.
                Item item = entry != null && ItemDatabase.Instance ? ItemDatabase.Instance.GetItem(entry.itemId) : null;
                if (item)
                {
                    _shoppingList.AddWantedItem(item, Mathf.Max(1, entry.quantity));
                }
            }
        }

        #endregion

        #region Unity methods

        private void Awake()
        {
            // With maxPatience 90: Friendly gets 108, Grumpy 63, the others 90.
            // PersonalityPatienceFactor is read only here, so changing personality later doesn't
            // change patience.
            currentPatience = maxPatience * PersonalityPatienceFactor();
        }

        private void OnEnable()
        {
            if (!_exitPositionSet)
            {
                // Customers are spawned at the shop's door, which is also the way out.
                _exitPosition = transform.position;
                _exitPositionSet = true;
            }
            if (customersInSceneCollection)
            {
                // Registered only while enabled; OnDisable removes it.
                customersInSceneCollection.Add(this);
            }
        }

        private void OnDisable()
        {
            if (customersInSceneCollection)
            {
                customersInSceneCollection.Remove(this);
            }
        }

        private void Start()
        {
            // Loyal customers are a little more patient.
            int satisfiedVisits = CustomerDatabase.GetRecord(NpcName).satisfiedVisits;
            // Adds 5% per satisfied visit, capped at 10 visits: 4 visits turn 108 into 129.6, and
            // 20 visits give the same 1.5 times as 10.
            currentPatience *= 1f + 0.05f * Mathf.Min(satisfiedVisits, 10);
        }

        private void Update()
        {
            UpdatePatience();

            HumanController human = HumanController;
            // Nothing is planned while a tree is still queued, so each phase decides again only
            // after its tree has finished.
            if (!human || human.BehaviorQueue.Count > 0)
            {
                return;
            }

            switch (_phase)
            {
                case Phase.Shopping:
                    PlanShopping();
                    break;
                case Phase.Queueing:
                    PlanQueueing();
                    break;
                // The wait-for-checkout tree ended, paid or not, so the customer leaves; the
                // Leaving phase plans nothing more.
                case Phase.AtBelt:
                    Leave();
                    break;
            }
        }

        #endregion

        #region Planning

        private void UpdatePatience()
        {
            // Drains only in line or at the belt before payment, and pauses while the NPC is in
            // dialogue.
            bool waitingToPay = (_phase == Phase.Queueing || _phase == Phase.AtBelt) && !hasCompletedCheckout;
            if (!waitingToPay || currentPatience <= 0f || (Npc && Npc.InDialogue))
            {
                return;
            }

            float timeScale = HumanController ? HumanController.timeScale : 1f;
            // Example: at 1 per second with timeScale 2, a customer with 90 patience runs out
            // after 45 seconds.
            currentPatience = Mathf.Max(0f, currentPatience - patienceLossPerSecond * timeScale * Time.deltaTime);
        }

        private void PlanShopping()
        {
            // A closed shop ends shopping at once, even with wares in hand.
            if (IsShopClosed)
            {
                Leave();
                return;
            }

            // Answering a partner is checked before starting a chat; either one takes up this
            // plan.
            if (TryAnswerChat() || TryStartChat())
            {
                return;
            }

            // A closing shop gets no more browsing: straight to the checkout.
            if (CurrentShopStatus != ShopStatus.IsClosing && TryFetchNextWare())
            {
                return;
            }

            // Customers holding at least one CommercialItem join a line without delay; everyone
            // else leaves.
            if (HasWares())
            {
                _phase = Phase.Queueing;
                EnqueueTree(BuildQueueTree(0f));
            }
            else
            {
                Leave();
            }
        }

        private void PlanQueueing()
        {
            if (enqueuedInBelt)
            {
                // The conveyor belt has run its part: wait to be served.
                _phase = Phase.AtBelt;
                EnqueueTree(BuildWaitForCheckoutTree());
                return;
            }

            // Retries only after a failed join, every 1 second of scaled time while patience lasts
            // and the shop is open. A join that succeeded but ended without the belt, lost
            // patience or closing leads to leaving.
            if (_queueWasFull && currentPatience > 0f && !IsShopClosed)
            {
                // Every line was full: wait a moment and try again.
                EnqueueTree(BuildQueueTree(1f));
                return;
            }

            QueueBehavior.RemoveFromQueue();
            Leave();
        }

        private bool TryFetchNextWare()
        {
            foreach (Item item in _shoppingList.GetWantedItems())
            {
                // Skips items marked unavailable and items already held in the wanted quantity.
                if (_unavailableItems.Contains(item) || InventoryHolder.Inventory.GetItemCount(item) >= _shoppingList.GetWantedQuantity(item))
                {
                    continue;
                }

                // A missing entry reads as 0 attempts.
                _fetchAttempts.TryGetValue(item, out int attempts);
                if (attempts < MaxFetchAttempts && TryEnqueueFetch(item, false))
                {
                    _fetchAttempts[item] = attempts + 1;
                    return true;
                }

                // Nowhere to be found: the customer thinks about it and moves on.
                _unavailableItems.Add(item);
                IThoughtBubble bubble = Npc ? Npc.ThoughtBubble : null;
                bubble?.SetSpriteIcon(item.sprite, 2f, false);
            }

            // Only reached after every wanted item has been handled; the flag is set before the
            // roll, so a failed roll is never repeated.
            if (!_impulseBuyDone)
            {
                _impulseBuyDone = true;
                float chance = impulseBuyChance * (personality == PersonalityType.Impulsive ? 2f : 1f);
                if (Random.value < chance)
                {
                    // A random offering shelf whose ware isn't on the list at all; fridges are not
                    // considered for impulse buys.
                    Shelf shelf = FindObjectsOfType<Shelf>()
                        .Where(s => IsShelfOffering(s, null) && _shoppingList.GetWantedQuantity(s.EntityItem.ItemStack.Item) == 0)
                        .OrderBy(_ => Random.value)
                        .FirstOrDefault();
                    if (shelf)
                    {
                        EnqueueTree(BuildFetchFromShelfTree(shelf, true));
                        return true;
                    }
                }
            }
            return false;
        }

        private bool TryEnqueueFetch(Item item, bool impulse)
        {
            // Scans every Shelf and Fridge in the scene on each call.
            Shelf shelf = FindObjectsOfType<Shelf>()
                .Where(s => IsShelfOffering(s, item))
                .OrderBy(s => Vector2.Distance(transform.position, s.transform.position))
                .FirstOrDefault();
            Fridge fridge = FindObjectsOfType<Fridge>()
                .Where(f => f.ItemStack != null && f.ItemStack.Item == item && f.ItemStack.Quantity > 0)
                .OrderBy(f => Vector2.Distance(transform.position, f.transform.position))
                .FirstOrDefault();

            // The shelf wins when there is no fridge or it is at least as close: a shelf and a
            // fridge both 3 away pick the shelf.
            if (shelf && (!fridge || Vector2.Distance(transform.position, shelf.transform.position) <= Vector2.Distance(transform.position, fridge.transform.position)))
            {
                EnqueueTree(BuildFetchFromShelfTree(shelf, impulse));
                return true;
            }
            if (fridge)
            {
                EnqueueTree(BuildFetchFromFridgeTree(fridge));
                return true;
            }
            return false;
        }

        private static bool IsShelfOffering(Shelf shelf, Item item)
        {
            // Crates and shelves without an enabled EntityItem never offer wares, so wares still
            // in crates can't be bought.
            if (!shelf || shelf.isCrate || !shelf.EntityItem || !shelf.EntityItem.enabled)
            {
                return false;
            }
            ItemStack stack = shelf.EntityItem.ItemStack;
            // A null item matches any ware; an unlimited stack counts as offering even at quantity
            // 0.
            return stack != null && (item == null || stack.Item == item) && (stack.IsUnlimited || stack.Quantity > 0);
        }

        private bool HasWares()
        {
            // Only CommercialItem stacks count as wares to pay for.
            return InventoryHolder && InventoryHolder.Inventory.Any(stack => stack != null && stack.Item is CommercialItem);
        }

        #endregion

        #region Chatting

        private bool TryAnswerChat()
        {
            // Only the answering side runs this; the initiator's own tree drives its part.
            if (!interactionTarget || _isChatInitiator)
            {
                return false;
            }

            Customer initiator = interactionTarget;
            // The chat is dropped when the initiator now points at someone else or has reported
            // Failure; both fields are reset so this customer goes on shopping.
            if (initiator.interactionTarget != this || initiator.customerInteractionStatus == CustomerInteractionStatus.Failure)
            {
                interactionTarget = null;
                customerInteractionStatus = CustomerInteractionStatus.None;
                return false;
            }

            // When the chat sequence fails (partner late or chat broken), the selector runs
            // EndInteraction on its own, so either way the tree ends with EndInteraction.
            EnqueueTree(new BehaviorTreeBuilder(gameObject)
                .Selector("answer chat")
                    .Sequence("chat")
                        .Timeout(ChatWaitDuration)
                            .WaitForInteractionTarget(initiator, ChatProximity + 0.1f)
                        .End()
                        .NotifyInteraction(initiator)
                        .Chat(initiator, chatDuration)
                        .EndInteraction()
                    .End()
                    .EndInteraction()
                .End()
                .Build());
            return true;
        }

        private bool TryStartChat()
        {
            // With chatChance 0.1, a Chatty customer starts a chat on a roll below 0.2; a Shy one
            // never does.
            float chance = personality switch
            {
                PersonalityType.Shy => 0f,
                PersonalityType.Chatty => chatChance * 2f,
                _ => chatChance
            };
            if (_hasChatted || interactionTarget || Random.value >= chance)
            {
                return false;
            }

            // Takes the first match found within chatRadius, not the nearest.
            Customer other = FindObjectsOfType<Customer>().FirstOrDefault(c =>
                c != this && c._phase == Phase.Shopping && !c.interactionTarget
                && Vector2.Distance(transform.position, c.transform.position) <= chatRadius);
            if (!other)
            {
                return false;
            }

            // Both sides are set up before any tree runs, so neither starts another chat and the
            // other answers on its next plan.
            _hasChatted = true;
            other._hasChatted = true;
            _isChatInitiator = true;
            other._isChatInitiator = false;
            interactionTarget = other;
            other.interactionTarget = this;
            customerInteractionStatus = CustomerInteractionStatus.None;
            other.customerInteractionStatus = CustomerInteractionStatus.None;

            EnqueueTree(new BehaviorTreeBuilder(gameObject)
                .Selector("start chat")
                    .Sequence("chat")
                        .GetCloseToInteractionTarget(other, ChatProximity, ChatWaitDuration)
                        .Chat(other, chatDuration)
                        .EndInteraction()
                    .End()
                    .EndInteraction()
                .End()
                .Build());
            return true;
        }

        #endregion

        #region Trees

        private BehaviorTree BuildFetchFromShelfTree(Shelf shelf, bool impulse)
        {
            // The sequence stops at its first failing step, so a shelf emptied or gone before
            // arrival means no pickup; the next plan tries the item again.
            return new BehaviorTreeBuilder(gameObject)
                .Sequence("fetch from shelf")
                    .GetCloseToTarget(shelf.gameObject, shelfProximity)
                    .FaceAtTarget(shelf.transform)
                    .WaitTimeWithVariableTimescale(() => HumanController.timeScale, Random.Range(browseDuration.x, browseDuration.y))
                    .PickupItem(shelf.EntityItem, impulse)
                .End()
                .Build();
        }

        private BehaviorTree BuildFetchFromFridgeTree(Fridge fridge)
        {
            // Unlike the shelf tree, browsing comes after the fridge pickup here.
            return new BehaviorTreeBuilder(gameObject)
                .Sequence("fetch from fridge")
                    .PickupItemFromFridge(fridge, (Vector2)fridge.transform.position + fridgePickupOffset)
                    .WaitTimeWithVariableTimescale(() => HumanController.timeScale, Random.Range(browseDuration.x, browseDuration.y))
                .End()
                .Build();
        }

        private BehaviorTree BuildQueueTree(float delay)
        {
            return new BehaviorTreeBuilder(gameObject)
                .Sequence("queue")
                    .WaitTimeWithVariableTimescale(() => HumanController.timeScale, delay)
                    .Condition("join line", () =>
                    {
                        // Falls back to any QueueArea when there is no Shop; without a
                        // QueueBehavior the join fails.
                        QueueArea queueArea = Shop.Instance ? Shop.Instance.GetEmptiestQueueArea() : FindObjectOfType<QueueArea>();
                        bool joined = QueueBehavior && QueueBehavior.JoinQueue(queueArea);
                        _queueWasFull = !joined;
                        return joined;
                    })
                    .Monitor(() => currentPatience > float.Epsilon, () => !IsShopClosed)
                        .Do("wait in line", () => QueueBehavior.WaitInQueue())
                    .End()
                .End()
                .Build();
        }

        private BehaviorTree BuildWaitForCheckoutTree()
        {
            return new BehaviorTreeBuilder(gameObject)
                .Monitor(() => currentPatience > float.Epsilon, () => !IsShopClosed)
                    .RepeatUntilSuccess("wait to pay")
                        .Condition("paid", () => hasCompletedCheckout)
                    .End()
                .End()
                .Build();
        }

        private void Leave()
        {
            // Makes repeated calls harmless; everything below runs once.
            if (_phase == Phase.Leaving)
            {
                return;
            }
            _phase = Phase.Leaving;

            // Queued trees are reset and dropped so the leave tree runs next.
            ClearBehaviors();
            if (QueueBehavior)
            {
                QueueBehavior.RemoveFromQueue();
            }
            // Only a partner still pointing back gets Failure, which an answerer checks in
            // TryAnswerChat.
            if (interactionTarget && interactionTarget.interactionTarget == this)
            {
                interactionTarget.customerInteractionStatus = CustomerInteractionStatus.Failure;
            }
            interactionTarget = null;

            // Recorded before walking out, so the opinion reflects the state at the moment of
            // leaving.
            RecordVisit();

            EnqueueTree(new BehaviorTreeBuilder(gameObject)
                .Sequence("leave")
                    .MoveTo(_exitPosition)
                    .Do("go out", () =>
                    {
                        // Destroys the customer from inside its own tree once the exit is reached.
                        Despawn();
                        return TaskStatus.Success;
                    })
                .End()
                .Build());
        }

        private void EnqueueTree(BehaviorTree tree)
        {
            // Also stores the tree as the controller's TestTree, which keeps only the last one
            // enqueued.
            HumanController.TestTree = tree;
            HumanController.BehaviorQueue.Enqueue(tree);
        }

        private void ClearBehaviors()
        {
            HumanController human = HumanController;
            if (!human)
            {
                return;
            }
            foreach (BehaviorTree tree in human.BehaviorQueue)
            {
                tree.Reset();
            }
            human.BehaviorQueue.Clear();
        }

        #endregion

        #region Leaving

        private int ComputeOpinion()
        {
            // Unpaid visits count as Angry; paid ones are Love only when every wanted item is
            // held, otherwise Happy.
            if (!hasCompletedCheckout)
            {
                return ShopStatsData.Angry;
            }
            return _shoppingList.AllWantedIsOwned(InventoryHolder.Inventory) ? ShopStatsData.Love : ShopStatsData.Happy;
        }

        private void RecordVisit()
        {
            if (_recordedVisit)
            {
                return;
            }
            _recordedVisit = true;

            int opinion = ComputeOpinion();
            // Day 0 when no ClockManager exists.
            int dayCount = ClockManager.Instance ? ClockManager.Instance.dayCount : 0;
            CustomerDatabase.RecordVisit(NpcName, opinion, dayCount);

            IThoughtBubble bubble = Npc ? Npc.ThoughtBubble : null;
            // Requires wares in hand: a customer who leaves empty-handed is not counted as angry
            // here.
            bool ranOutOfPatience = !hasCompletedCheckout && currentPatience <= float.Epsilon && HasWares();
            if (ranOutOfPatience)
            {
                bubble?.SetSpriteIcon(angryIcon, 2f, false);

                // Served customers are counted by the cash register; those who gave up are counted here.
                if (GlobalDataManager.Instance && GlobalDataManager.Instance.shopStatsData != null)
                {
                    GlobalDataManager.Instance.shopStatsData.EnsureDay(dayCount);
                    GlobalDataManager.Instance.shopStatsData.RecordCustomer(ShopStatsData.Angry, 0);
                }
                if (Shop.Instance && Shop.Instance.customerLeftNoPatience)
                {
                    Shop.Instance.customerLeftNoPatience.Raise();
                }
            }
            else if (hasCompletedCheckout && opinion == ShopStatsData.Love)
            {
                bubble?.SetSpriteIcon(happyIcon, 2f, false);
            }
        }

        private void Despawn()
        {
            if (customerLeftShopEvent)
            {
                customerLeftShopEvent.Raise(this);
            }

            // Destroys the NPC's ParentGO when there is an NPC, otherwise this GameObject.
            GameObject root = Npc ? Npc.ParentGO : gameObject;
            Destroy(root);
        }

        private float PersonalityPatienceFactor()
        {
            return personality switch
            {
                PersonalityType.Grumpy => 0.7f,
                PersonalityType.Friendly => 1.2f,
                _ => 1f
            };
        }

        #endregion
    }
}
