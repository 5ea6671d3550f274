/*
 * Runs the checkout minigame between the conveyor belt, the register screens and the day's
 * statistics. Every frame, TrackBeltCustomer starts a fresh bill whenever the belt's unbagging
 * customer changes, and Update announces a newly payable customer to the register screen once.
 * Open and Close lock and unlock the player, show or hide the register and belt screens, and
 * toggle the minigame input map, whose actions are bound once and forward keystrokes to the
 * register screen. ConfirmPartialPrice adds priced wares to the running total and counts mistakes.
 * ServeCustomer turns those counts into an opinion, pays the player, records the sale and raises
 * the checkout event.
 */
using System.Collections.Generic;
using ScriptableObjectArchitecture;
using Quatabex.Core;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// The shop's cash register. Using it opens the register screens; the player prices the ware at the front of
    /// the conveyor belt (by typing or scanning it), and once a customer's wares are all priced and the customer
    /// waits at the counter, serving them takes the payment, records the sale and raises the checkout event.
    /// </summary>
    public class CashRegister : CommonInteractable
    {
        /// <summary>
        /// Correct and SlightlyIncorrect bag the ware and add the typed price to the bill.
        /// VeryIncorrect leaves the ware on the belt. Invalid means nothing was priced.
        /// </summary>
        public enum PartialPriceResult
        {
            Correct,
            SlightlyIncorrect,
            VeryIncorrect,
            Invalid
        }

        /// <summary>
        /// Cached by Instance and overwritten by whichever register was enabled last.
        /// </summary>
        private static CashRegister _instance;

        /// <summary>
        /// The tolerance is a share of the expected price, rounded to whole money with a floor of
        /// one; ConfirmPartialPrice shows the numbers.
        /// </summary>
        [Header("Settings")]
        [Tooltip("A price this far off the right one (as a share of it) still counts as slightly incorrect.")]
        [SerializeField, Range(0f, 1f)] private float slightlyIncorrectTolerance = 0.1f;
        /// <summary>
        /// Only consulted when the customer stands outside the serving collider.
        /// </summary>
        [Tooltip("How close to the serving area's centre a customer counts as waiting at the counter.")]
        [SerializeField] private float servingAreaReach = 0.75f;

        [Header("References")]
        [SerializeField] private ConveyorBelt conveyorBelt;

        [Header("Asset References")]
        [SerializeField] private CheckoutGameEvent checkoutGameEvent;
        [SerializeField] private IntVariable playerMoney;
        [SerializeField] private IntVariable scannerUpgrade;

        private PlayerInputActions _inputActions;
        /// <summary>
        /// The customer the current bill belongs to. It is kept after the customer leaves the belt
        /// so they can still pay.
        /// </summary>
        private Customer _servedCustomer;
        /// <summary>
        /// The last customer announced to the register screen, so each payable customer is animated
        /// only once.
        /// </summary>
        private Customer _announcedCheckoutCustomer;
        /// <summary>
        /// The stack priced last, so the same stack cannot be charged twice while it is still at
        /// the front.
        /// </summary>
        private ItemStack _lastPricedStack;
        private int _totalPrice;
        private int _slightlyIncorrectCount;
        private int _veryIncorrectCount;
        /// <summary>
        /// Persists between openings. ToggleCatalogue flips it and shows or hides the catalogue to
        /// match.
        /// </summary>
        private bool _catalogueShown = true;

        public static CashRegister Instance
        {
            get
            {
                if (!_instance)
                {
                    _instance = FindObjectOfType<CashRegister>();
                }
                return _instance;
            }
        }

        public bool IsOpen { get; private set; }

        /// <summary>What the current customer has been charged so far.</summary>
        public int TotalPrice => _totalPrice;

        /// <summary>
        /// Open uses this to choose between the belt screen's full view and its ware-highlight-only
        /// view.
        /// </summary>
        private bool HasScanner => scannerUpgrade != null && (scannerUpgrade.Value == 1 || scannerUpgrade.Value == 3);

        /// <summary>
        /// The customer whose wares have all been priced and who waits at the counter to pay, else null.
        /// </summary>
        public Customer CheckoutCustomer
        {
            get
            {
                // No one can pay when there is no bill, no belt, or the bill was already paid.
                if (!_servedCustomer || !conveyorBelt || _servedCustomer.hasCompletedCheckout)
                {
                    return null;
                }
                // A customer still unbagging, or wares still waiting to be priced, means the bill
                // is not finished.
                if (conveyorBelt.UnbaggingCustomer == _servedCustomer || conveyorBelt.HasItemStackPending)
                {
                    return null;
                }
                var servingArea = conveyorBelt.customerServingAreaCollider;
                Vector2 position = _servedCustomer.transform.position;
                // Outside the collider, a customer within servingAreaReach of its centre still
                // counts. Without a collider the position is not checked at all.
                if (servingArea && !servingArea.OverlapPoint(position)
                    && Vector2.Distance(position, servingArea.transform.position) > servingAreaReach)
                {
                    return null;
                }
                return _servedCustomer;
            }
        }

        /// <summary>
        /// The register being enabled becomes the instance even if another one was cached.
        /// </summary>
        private void OnEnable()
        {
            _instance = this;
        }

        private void OnDisable()
        {
            // Closing first keeps a disabled register from leaving the player unable to move.
            if (IsOpen)
            {
                Close();
            }
            if (_instance == this)
            {
                _instance = null;
            }
        }

        private void OnDestroy()
        {
            _inputActions?.Dispose();
        }

        private void Update()
        {
            // Runs every frame, also while the register is closed, so the bill follows the belt.
            TrackBeltCustomer();

            var checkoutCustomer = CheckoutCustomer;
            if (checkoutCustomer && checkoutCustomer != _announcedCheckoutCustomer)
            {
                _announcedCheckoutCustomer = checkoutCustomer;
                var ui = SingletonFindableMonobehavior<CashRegisterUI>.Instance;
                if (IsOpen && ui)
                {
                    ui.AnimateCheckout();
                }
            }
        }

        /// <summary>
        /// A new customer at the belt starts a new bill.
        /// </summary>
        private void TrackBeltCustomer()
        {
            if (!conveyorBelt)
            {
                return;
            }
            var beltCustomer = conveyorBelt.UnbaggingCustomer;
            // Only a different customer resets the bill. An empty belt keeps the last customer so
            // they can still be served.
            if (beltCustomer && beltCustomer != _servedCustomer)
            {
                _servedCustomer = beltCustomer;
                _announcedCheckoutCustomer = null;
                _lastPricedStack = null;
                _totalPrice = 0;
                _slightlyIncorrectCount = 0;
                _veryIncorrectCount = 0;
            }
        }

        #region Register screens

        public override InteractionResult OnInteracted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            if (IsOpen)
            {
                // Pass leaves the input to other interactions while the screens are open.
                return InteractionResult.Pass;
            }
            Open();
            return InteractionResult.Success;
        }

        public void Open()
        {
            if (IsOpen)
            {
                return;
            }
            IsOpen = true;
            // Refreshes the bill before the screens read it.
            TrackBeltCustomer();

            // Bindings are made once and kept; Open and Close only enable and disable the map.
            EnsureInput();
            _inputActions.CashRegisterMinigame.Enable();

            if (PlayerController.Instance)
            {
                PlayerController.Instance.canMove = false;
            }
            var interaction = SingletonFindableMonobehavior<InteractionSystem>.Instance;
            if (interaction)
            {
                interaction.canInteract = false;
            }

            var registerUI = SingletonFindableMonobehavior<CashRegisterUI>.Instance;
            if (registerUI)
            {
                registerUI.Show(this);
            }
            var beltUI = SingletonFindableMonobehavior<BeltUI>.Instance;
            if (beltUI)
            {
                if (HasScanner)
                {
                    beltUI.Show(this);
                }
                else
                {
                    beltUI.ShowHighlightWareOnly(this);
                }
            }
            if (conveyorBelt && conveyorBelt.FrontMostItemStack != null && beltUI)
            {
                beltUI.LiftWare(conveyorBelt.FrontMostItemStack.Item);
            }
            // A customer already payable on opening is announced now and recorded, so Update does
            // not announce them again.
            if (CheckoutCustomer && registerUI)
            {
                _announcedCheckoutCustomer = CheckoutCustomer;
                registerUI.AnimateCheckout();
            }
        }

        public void Close()
        {
            if (!IsOpen)
            {
                return;
            }
            IsOpen = false;
            _inputActions?.CashRegisterMinigame.Disable();

            if (PlayerController.Instance)
            {
                PlayerController.Instance.canMove = true;
            }
            var interaction = SingletonFindableMonobehavior<InteractionSystem>.Instance;
            if (interaction)
            {
                // Interaction comes back only from the next frame, not during this one.
                interaction.SetCanInteractNextFrame();
            }

            var registerUI = SingletonFindableMonobehavior<CashRegisterUI>.Instance;
            if (registerUI)
            {
                registerUI.Hide();
            }
            var beltUI = SingletonFindableMonobehavior<BeltUI>.Instance;
            if (beltUI)
            {
                beltUI.Hide();
            }
        }

        private void EnsureInput()
        {
            if (_inputActions != null)
            {
                return;
            }
            _inputActions = new PlayerInputActions();
            var map = _inputActions.CashRegisterMinigame;
            BindCharacter(map.Zero, "0");
            BindCharacter(map.One, "1");
            BindCharacter(map.Two, "2");
            BindCharacter(map.Three, "3");
            BindCharacter(map.Four, "4");
            BindCharacter(map.Five, "5");
            BindCharacter(map.Six, "6");
            BindCharacter(map.Seven, "7");
            BindCharacter(map.Eight, "8");
            BindCharacter(map.Nine, "9");
            BindCharacter(map.Plus, "+");
            BindCharacter(map.Times, "x");
            // Each handler goes through WithRegisterUI or its own check, so it does nothing while
            // the register is closed or GamepadManager input is disabled.
            map.Clear.performed += _ => WithRegisterUI(ui => ui.ClearCurrentScreen());
            map.Confirm.performed += _ => WithRegisterUI(ui => ui.ConfirmPrice());
            map.Exit.performed += _ =>
            {
                if (GamepadManager.InputEnabled) Close();
            };
            map.ToggleCatalogue.performed += _ =>
            {
                if (GamepadManager.InputEnabled) ToggleCatalogue();
            };
            map.PageLeft.performed += _ => TurnCataloguePage(-1);
            map.PageRight.performed += _ => TurnCataloguePage(1);
        }

        private void BindCharacter(UnityEngine.InputSystem.InputAction action, string character)
        {
            action.performed += _ => WithRegisterUI(ui => ui.TypeCharacter(character));
        }

        private void WithRegisterUI(System.Action<CashRegisterUI> action)
        {
            var ui = SingletonFindableMonobehavior<CashRegisterUI>.Instance;
            if (IsOpen && ui && GamepadManager.InputEnabled)
            {
                action(ui);
            }
        }

        private void ToggleCatalogue()
        {
            var beltUI = SingletonFindableMonobehavior<BeltUI>.Instance;
            if (!IsOpen || !beltUI)
            {
                return;
            }
            _catalogueShown = !_catalogueShown;
            if (_catalogueShown)
            {
                beltUI.ShowCatalogue();
            }
            else
            {
                beltUI.HideCatalogue();
            }
        }

        private void TurnCataloguePage(int direction)
        {
            var catalogue = SingletonFindableMonobehavior<CatalogueUI>.Instance;
            if (IsOpen && catalogue && GamepadManager.InputEnabled)
            {
                catalogue.TurnPage(direction);
            }
        }

        #endregion

        #region Pricing and checkout

        /// <summary>
        /// Charges the given price for the ware at the front of the belt. A right or nearly right price bags the
        /// ware; a price far off leaves it on the belt.
        /// </summary>
        public PartialPriceResult ConfirmPartialPrice(int price)
        {
            // Tracks the belt first, so a price typed for a new customer starts a new bill.
            TrackBeltCustomer();
            if (!conveyorBelt || !conveyorBelt.CanPickupFirstItem)
            {
                return PartialPriceResult.Invalid;
            }
            ItemStack ware = conveyorBelt.FrontMostItemStack;
            if (ware == null || ware.Item == null || ware == _lastPricedStack)
            {
                return PartialPriceResult.Invalid;
            }

            // Example: a stack of 5 at 12 each expects 60, and a tolerance of 0.1 gives a slack of
            // 6, so any price from 54 to 66 other than 60 is slightly incorrect. For an expected
            // 4, the slack rounds to 0 and is raised to 1, so 3 or 5 qualify. A price of 0 or
            // below is never slightly incorrect.
            int expected = ware.Item.CustomerPurchasePrice * ware.Quantity;
            int difference = Mathf.Abs(price - expected);
            PartialPriceResult result;
            if (difference == 0)
            {
                result = PartialPriceResult.Correct;
            }
            else if (price > 0 && difference <= Mathf.Max(1, Mathf.RoundToInt(expected * slightlyIncorrectTolerance)))
            {
                result = PartialPriceResult.SlightlyIncorrect;
                _slightlyIncorrectCount++;
            }
            else
            {
                // Counted as a mistake, but the total and the belt are left alone, so the same
                // ware can be priced again.
                _veryIncorrectCount++;
                return PartialPriceResult.VeryIncorrect;
            }

            // The typed price is charged, not the expected one, so a slightly wrong price changes
            // the bill.
            _totalPrice += price;
            _lastPricedStack = ware;
            conveyorBelt.PickupFirstWare();
            return result;
        }

        /// <summary>
        /// Takes the payment of the waiting customer: the money goes to the player, the sale is recorded in the
        /// day's statistics, the checkout event is raised and the customer may leave.
        /// </summary>
        public void ServeCustomer()
        {
            var customer = CheckoutCustomer;
            if (!customer)
            {
                return;
            }

            // The opinion is taken from the mistake counts before anything else changes.
            int opinion = ComputeOpinion(customer);
            if (playerMoney != null)
            {
                playerMoney.Value += _totalPrice;
            }
            RecordStats(customer, opinion);

            checkoutGameEvent?.Raise(new CheckoutEventArgs
            {
                customer = customer,
                totalPrice = _totalPrice,
                score = opinion
            });

            // Once the checkout is marked done, CheckoutCustomer returns null and the customer
            // cannot be charged twice. The total itself is reset only when the belt's next
            // customer arrives.
            customer.hasCompletedCheckout = true;
            _announcedCheckoutCustomer = null;

            var ui = SingletonFindableMonobehavior<CashRegisterUI>.Instance;
            if (IsOpen && ui)
            {
                ui.AnimateCheckOutComplete();
            }
        }

        /// <summary>
        /// Angry after a very wrong price, happy after small mistakes or with wares missing from the list,
        /// delighted otherwise.
        /// </summary>
        private int ComputeOpinion(Customer customer)
        {
            if (_veryIncorrectCount > 0)
            {
                return ShopStatsData.Angry;
            }
            if (_slightlyIncorrectCount > 0)
            {
                return ShopStatsData.Happy;
            }
            var shoppingList = customer.ShoppingList;
            // Missing wares are checked against the customer's inventory only after mistakes are
            // ruled out.
            if (shoppingList != null && !shoppingList.AllWantedIsOwned(customer.InventoryHolder.Inventory))
            {
                return ShopStatsData.Happy;
            }
            return ShopStatsData.Love;
        }

        private void RecordStats(Customer customer, int opinion)
        {
            var globalData = GlobalDataManager.Instance;
            if (!globalData || globalData.shopStatsData == null)
            {
                return;
            }
            var stats = globalData.shopStatsData;
            // Makes sure the day's entry exists before recording, using day 0 when there is no
            // clock.
            stats.EnsureDay(ClockManager.Instance ? ClockManager.Instance.dayCount : 0);

            // Remaining wanted quantity per item, shared by all stacks of the same item.
            var wanted = new Dictionary<Item, int>();
            foreach (ItemStack stack in customer.InventoryHolder.Inventory)
            {
                if (stack == null || !(stack.Item is CommercialItem))
                {
                    continue;
                }
                if (!wanted.TryGetValue(stack.Item, out int stillWanted))
                {
                    // Read once per item: from the shopping list, or from the first stack's
                    // quantity when there is no list.
                    stillWanted = customer.ShoppingList != null ? customer.ShoppingList.GetWantedQuantity(stack.Item) : stack.Quantity;
                }
                // Example: a list wants 3 of an item held in two stacks of 2. The first stack
                // records 2 with false and 0 with true, leaving 1. The second records 1 with false
                // and 1 with true.
                int fromList = Mathf.Min(stillWanted, stack.Quantity);
                wanted[stack.Item] = stillWanted - fromList;
                stats.RecordSale(stack.Item.StringId, fromList, false);
                stats.RecordSale(stack.Item.StringId, stack.Quantity - fromList, true);
            }
            // Adds one customer entry with the opinion and the bill total.
            stats.RecordCustomer(opinion, _totalPrice);
        }

        #endregion
    }
}
