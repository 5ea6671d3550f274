/*
 * Runs an in-game PC ordering screen: the player browses wares page by page, fills a cart, picks a
 * shipping time, and confirms or cancels the order. Open rebuilds the filtered, stock-sorted ware
 * list and the shipping tabs. While the screen is open, Update repaints totals, budget colouring,
 * confirm-button state and gamepad navigation links every frame. The cart and the current-delivery
 * panel are alternative overlays behind a shared blocker; each is built from an order's batches
 * and torn down on close. Close and the gamepad back actions remove one layer at a time before the
 * program itself closes, while order and delivery state stays in the OrderManager and
 * TruckDeliveryManager singletons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Febucci.UI;
using FMODUnity;
using ScriptableObjectArchitecture;
using Quatabex.Core;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Localization.Settings;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;
using UnityEngine.Localization;
using ToggleGroup = Quatabex.Core.ToggleGroup;

namespace Quatabex.UI
{
    /// <summary>
    /// isOpen, blocker and the base Open/Close come from PCProgramUI; the overrides here do their
    /// own setup or layered teardown around the base calls.
    /// </summary>
    public class OrderingUI : PCProgramUI
    {
        [SerializeField] private UIExplainer uiExplainer;
        [SerializeField] private QuestSystem questSystem;
        [Header("Ordering")] [SerializeField] private Ease hideUIEase;
        [SerializeField] private Ease unhideUIEase;
        [Header("Top")] [SerializeField] private GameObject costParent;
        [SerializeField] private TextMeshProUGUI priceTotalTMP;
        [SerializeField] private IntVariable playerMoney;
        [SerializeField] private TextMeshProUGUI basketTMP;

        [SerializeField] private Image basketImage; // for coloring the np crate
        [SerializeField] private ClickButton basketButton;
        [SerializeField] private ClickButton ordersButton;
        [SerializeField] private ToggleGroup _sortingToggle;
        [SerializeField] private GameObject orderButtonGO;
        [SerializeField] private TextMeshProUGUI orderButtonTMP;
        [Header("Wares")] [SerializeField] private ToggleGroup _typeToggle;
        /// <summary>
        /// Ware slots for one page; slot i shows ware page * 6 + i, and ConnectTypeAndWares reads
        /// slots 0 to 2 by index.
        /// </summary>
        [SerializeField] private List<OrderingItemUI> orderingItemUIs;
        [SerializeField] private List<CommercialItem> availableWares;
        /// <summary>
        /// Filtered and sorted subset built by ToggleFilters and paged by UpdateDisplayWares.
        /// </summary>
        private List<CommercialItem> _displayWares;
        [SerializeField] private TextMeshProUGUI pageTMP;
        /// <summary>
        /// Zero-based index of the page currently shown, kept so ScrollLeft and ScrollRight can
        /// step from it.
        /// </summary>
        private int _curPage;
        [SerializeField] private ClickButton leftButton;
        [SerializeField] private TextMeshProUGUI leftButtonTMP;
        [SerializeField] private Image leftButtonImage;
        [SerializeField] private ClickButton rightButton;
        [SerializeField] private TextMeshProUGUI rightButtonTMP;
        [SerializeField] private Image rightButtonImage;
        /// <summary>
        /// Marks an unaffordable total and a confirm button that cannot be used.
        /// </summary>
        [SerializeField] private Color redColor = new Color(1, 0.4f, 0.4f);
        /// <summary>
        /// Dim tint for controls that are currently unusable, such as page arrows at either end and
        /// the empty basket.
        /// </summary>
        [SerializeField] private Color opaqueColor = new Color(1, 1, 1, 0.3f);

        /// <summary>
        /// Order for the ware list; ToggleFilters sets it to Stock on every call, so the other
        /// cases are reached only if that assignment changes.
        /// </summary>
        private enum SortingMode
        {
            Name,
            Stock,
            Profit
        }

        /// <summary>
        /// Cast straight from the type tab index, so tab order must match this order; All shows
        /// every ware and each other value keeps the CommercialItemType of the same name.
        /// </summary>
        private enum TypeMode
        {
            All,
            Produce,
            Processed,
            AnimalProducts,
            Seafood,
            Drinks,
            Household
        }

        private SortingMode sortingMode;
        private TypeMode typeMode;
        /// <summary>
        /// OpenCart re-enables the confirm button only while this is false.
        /// </summary>
        private bool _cartIsEmpty;

        /// <summary>
        /// OpenCart and OpenOrders each return early while the other panel is open, so at most one
        /// of cartOpen and ordersOpen is true.
        /// </summary>
        [Header("Cart")] [SerializeField] private bool cartOpen;
        [SerializeField] private GameObject cartUI;
        [SerializeField] private Transform cartParent;
        [SerializeField] private GameObject CartItemUIPrefab;
        /// <summary>
        /// Cart rows in display order; ConnectCartButtons chains their buttons top to bottom and
        /// RemoveCartObject keeps the list in step with the scene.
        /// </summary>
        private List<CartItemUI> _cartWareObjects;
        [SerializeField] private ToggleGroup _shippingTimeToggle;
        [SerializeField] private LocalizedString outforDeliveryRef;
        [SerializeField] private LocalizedString availableEightSixteenRef;
        [SerializeField] private LocalizedString unavailableNightRef;
        [SerializeField] private LocalizedString unavailableSundayRef;
        [SerializeField] private TextMeshProUGUI priceTotalCartTMP;
        [SerializeField] private TextMeshProUGUI TotalProfitCartTMP;
        [SerializeField] private TextMeshProUGUI ConfirmButtonTMP;
        [SerializeField] private ClickButton ConfirmButton;
        [SerializeField] private ClickButton CancelButton;
        [SerializeField] private ToggleButton InstantButton;

        [Header("Orders")] [SerializeField] private bool ordersOpen;
        [SerializeField] private GameObject ordersUI;
        [SerializeField] private OrdersOrderUI ordersOrderUI;
        /// <summary>
        /// Row objects created by ShowOrder and destroyed by ClearOrdersWares.
        /// </summary>
        [SerializeField] private List<GameObject> _orderWareObjects;
        [SerializeField] private GameObject orderItemUIPrefab;
        [SerializeField] private Transform orderParent;
        
        [SerializeField] private GameObject orderConfirmationGO;

        /// <summary>
        /// Created in Awake, enabled on the first Open, and disabled only when Close reaches the
        /// last layer.
        /// </summary>
        private PlayerInputActions _playerInputActions;
        private OrderManager _orderManager;

        protected void Awake()
        {
            _playerInputActions = new PlayerInputActions();
            // Each callback checks GamepadManager.InputEnabled, so tab and back input does nothing
            // while that flag is off even though the actions stay enabled.
            _playerInputActions.UI.TabLeft.performed += _ =>
            {
                if (GamepadManager.InputEnabled) ScrollLeft();
            };
            _playerInputActions.UI.TabRight.performed += _ =>
            {
                if (GamepadManager.InputEnabled) ScrollRight();
            };
            _playerInputActions.UI.Exit.performed += _ =>
            {
                if (GamepadManager.InputEnabled) Close();
            };
            // Both the UI Exit and GamepadUI Back actions go to Close, which removes only the
            // topmost layer per press.
            _playerInputActions.GamepadUI.Back.performed += _ =>
            {
                if (GamepadManager.InputEnabled) Close();
            };
            // Created here because OpenCart adds to this list and RemoveCartObject reads it.
            _cartWareObjects = new List<CartItemUI>();
        }

        /// <summary>
        /// Update, ToggleFilters and SwitchShippingTime use this cached reference; other methods
        /// call OrderManager.Instance directly.
        /// </summary>
        private void Start()
        {
            _orderManager = OrderManager.Instance;
        }

        /// <summary>
        /// Shows the orders button only while the truck manager reports an order; the active flag
        /// also decides in Update whether type tabs can navigate up to it.
        /// </summary>
        private void UpdateOrderButton()
        {
            if (TruckDeliveryManager.Instance.HasOrder())
            {
                ordersButton.gameObject.SetActive(true);
                ordersButton.active = true;
            }
            else
            {
                ordersButton.gameObject.SetActive(false);
                ordersButton.active = false;
            }
        }

        /// <summary>
        /// Runs every frame while the screen is open and recomputes all price and navigation state
        /// from the managers instead of waiting for events.
        /// </summary>
        void Update()
        {
            if (isOpen)
            {
                var priceTotal = _orderManager.GetPriceTotal();
                priceTotalTMP.text = priceTotal.ToString();
                priceTotalCartTMP.text = priceTotal.ToString();
                // With a total of 0 or no crates the cost panel is hidden, and the colour and
                // confirm logic below is skipped for that frame.
                if (priceTotal <= 0 || _orderManager.crateCount == 0)
                {
                    costParent.SetActive(false);
                }
                else
                {
                    costParent.SetActive(true);
                    // Example: a total of 120 with 100 money turns both totals red and disables
                    // confirm until the total drops back to 100 or less.
                    if (priceTotal > playerMoney)
                    {
                        priceTotalTMP.color = redColor;
                        priceTotalCartTMP.color = redColor;
                        ConfirmButtonTMP.color = opaqueColor;
                        ConfirmButton.Disable();
                        ConfirmButton.background.color = redColor;
                    }
                    else
                    {
                        priceTotalTMP.color = Color.white;
                        priceTotalCartTMP.color = Color.white;
                        // There is no else branch, so with no batches or with a delivery running,
                        // the confirm button keeps whatever state it already had.
                        if (OrderManager.Instance.GetOrder().Batches.Count() != 0 && !TruckDeliveryManager.Instance.IsDeliveryInProgress())
                        {
                            ConfirmButton.background.color = Color.white;
                            ConfirmButtonTMP.color = Color.white;
                            ConfirmButton.Enable();
                        }
                    }
                }

                // Relinked every frame because adding a ware swaps a slot's add button for its
                // plus and minus buttons, which changes the valid navigation targets.
                ConnectTypeAndWares();
                // The basket opens the cart, so it is offered only when crates exist and no
                // delivery is under way.
                if (_orderManager.crateCount > 0 && !TruckDeliveryManager.Instance.IsDeliveryInProgress())
                {
                    basketTMP.color = Color.white;
                    basketImage.color = Color.white;
                    basketButton.active = true;
                    basketButton.gameObject.SetActive(true);

                    // Pressing up from any type tab then reaches the basket.
                    foreach (var button in _typeToggle.buttons)
                    {
                        button.north = basketButton;
                    }
                }
                else
                {
                    basketTMP.color = opaqueColor;
                    basketImage.color = opaqueColor;
                    basketButton.active = false;
                    basketButton.gameObject.SetActive(false);
                    // If the orders button is inactive too, the tabs' north links are left as they
                    // were.
                    if (ordersButton.active)
                    {
                        foreach (var button in _typeToggle.buttons)
                        {
                            button.north = ordersButton;
                        }
                    }
                }

                // Profit is shown only in the cart, so it is computed only while the cart is open.
                if (cartOpen)
                {
                    TotalProfitCartTMP.text = _orderManager.GetTotalProfit().ToString();
                }
            }

        }

        /// <summary>
        /// Sets the gamepad down neighbour of each of the seven type tabs to the ware slot below
        /// it: tabs 0 to 1 sit over slot 0, tabs 2 to 3 over slot 1 and tabs 4 to 6 over slot 2. A
        /// slot showing plus and minus gets its minus under the left tab(s) and its plus under the
        /// right. When slot 2 or slot 1 is hidden, its tabs fall back to the nearest earlier slot
        /// that is shown.
        /// </summary>
        private void ConnectTypeAndWares()
        {
            var _typeButtons = _typeToggle.buttons;

            // Slot 2 is checked first; the blocks for slots 1 and 0 overwrite tabs 4 to 6 only
            // when the later slot is hidden.
            if (orderingItemUIs[2].gameObject.activeSelf)
            {
                if (orderingItemUIs[2].addButton.active)
                {
                    _typeButtons[4].south = orderingItemUIs[2].addButton;
                    _typeButtons[5].south = orderingItemUIs[2].addButton;
                    _typeButtons[6].south = orderingItemUIs[2].addButton;
                }
                else if (orderingItemUIs[2].plusButton.active)
                {
                    _typeButtons[4].south = orderingItemUIs[2].minusButton;
                    _typeButtons[5].south = orderingItemUIs[2].minusButton;
                    _typeButtons[6].south = orderingItemUIs[2].plusButton;
                }
            }

            if (orderingItemUIs[1].gameObject.activeSelf)
            {
                if (orderingItemUIs[1].addButton.active)
                {
                    _typeButtons[2].south = orderingItemUIs[1].addButton;
                    _typeButtons[3].south = orderingItemUIs[1].addButton;
                    if (!orderingItemUIs[2].gameObject.activeSelf)
                    {
                        _typeButtons[4].south = orderingItemUIs[1].addButton;
                        _typeButtons[5].south = orderingItemUIs[1].addButton;
                        _typeButtons[6].south = orderingItemUIs[1].addButton;
                    }
                }
                else if (orderingItemUIs[1].plusButton.active)
                {
                    _typeButtons[2].south = orderingItemUIs[1].minusButton;
                    _typeButtons[3].south = orderingItemUIs[1].plusButton;
                    if (!orderingItemUIs[2].gameObject.activeSelf)
                    {
                        _typeButtons[4].south = orderingItemUIs[1].plusButton;
                        _typeButtons[5].south = orderingItemUIs[1].plusButton;
                        _typeButtons[6].south = orderingItemUIs[1].plusButton;
                    }
                }
            }

            // Slot 0 is not checked for activeSelf; a hidden slot has both buttons deactivated by
            // UpdateDisplayWares, so neither branch runs.
            if (orderingItemUIs[0].addButton.active)
            {
                _typeButtons[0].south = orderingItemUIs[0].addButton;
                _typeButtons[1].south = orderingItemUIs[0].addButton;
                if (!orderingItemUIs[1].gameObject.activeSelf)
                {
                    _typeButtons[2].south = orderingItemUIs[0].addButton;
                    _typeButtons[3].south = orderingItemUIs[0].addButton;
                    _typeButtons[4].south = orderingItemUIs[0].addButton;
                    _typeButtons[5].south = orderingItemUIs[0].addButton;
                    _typeButtons[6].south = orderingItemUIs[0].addButton;
                }
            }
            else if (orderingItemUIs[0].plusButton.active)
            {
                _typeButtons[0].south = orderingItemUIs[0].minusButton;
                _typeButtons[1].south = orderingItemUIs[0].plusButton;
                if (!orderingItemUIs[1].gameObject.activeSelf)
                {
                    _typeButtons[2].south = orderingItemUIs[0].plusButton;
                    _typeButtons[3].south = orderingItemUIs[0].plusButton;
                    _typeButtons[4].south = orderingItemUIs[0].plusButton;
                    _typeButtons[5].south = orderingItemUIs[0].plusButton;
                    _typeButtons[6].south = orderingItemUIs[0].plusButton;
                }
            }
        }

        /// <summary>
        /// Confirms only when a shipping-time tab is active; otherwise it greys out the confirm
        /// button and leaves the order untouched.
        /// </summary>
        public void ConfirmOrder()
        {
            bool orderTimeNotSelected = true;
            foreach (ToggleButton button in _shippingTimeToggle.buttons)
            {
                if (button.active)
                {
                    orderTimeNotSelected = false;
                    break;
                }
            }

            if (orderTimeNotSelected)
            {
                ConfirmButton.Disable();
                ConfirmButton.background.color = redColor;
            }

            // ComfirmOrder is called only once a time is chosen, and its result decides whether
            // the orders button is refreshed to reflect the new delivery.
            if (!orderTimeNotSelected && OrderManager.Instance.ComfirmOrder())
            {
                UpdateOrderButton();
            }
        }

        /// <summary>
        /// Discards the pending order in OrderManager and then takes one layer off the screen via
        /// Close.
        /// </summary>
        public void CancelOrder()
        {
            OrderManager.Instance.CancelOrder();
            Close();
        }

        /// <summary>
        /// Setup runs only on the transition from closed to open; base.Open is called either way.
        /// </summary>
        public override void Open()
        {
            if (!isOpen)
            {
                _playerInputActions.Enable();

                //update order
                TruckDeliveryManager.Instance.NumberOfCratesInTruck();
                // Stock counts are refreshed before ToggleFilters, because the Stock sort reads
                // them.
                OrderManager.Instance.CountStock();
                // The cart is hidden after the ware list is rebuilt, so each opening starts on the
                // ware grid.
                ToggleFilters();
                cartUI.SetActive(false);

                UpdateOrderButton();
                // RefreshTimeToggles below then replaces this value with the first tab still
                // available.
                _orderManager.shippingTime = OrderManager.ShippingTime.Standard;
                RefreshTimeToggles(true);

                // The explainer appears at one quest stage, or on the first opening in demo
                // builds; setting hasOpenedDelivery makes the demo case happen only once.
                if (questSystem.GetQuestStage("M1_MQTutorial2")==35 || (GlobalDataManager.Instance.isDemo && !GlobalDataManager.Instance.hasOpenedDelivery))
                {
                    if (GlobalDataManager.Instance.isDemo)
                    {
                        GlobalDataManager.Instance.hasOpenedDelivery = true;
                    }

                    uiExplainer.gameObject.SetActive(true);
                    uiExplainer.Explain();
                }
            }

            base.Open();
        }

        /// <summary>
        /// Closes one layer per call: the confirmation together with the cart, else the cart, else
        /// the orders panel, and only then the program itself.
        /// </summary>
        public override void Close()
        {
            if (isOpen)
            {
                // The confirmation overlay sits over the cart, so both are dismissed together.
                if (orderConfirmationGO.activeSelf)
                {
                    orderConfirmationGO.SetActive(false);
                    CloseCart();
                }
                else if (cartOpen)
                    CloseCart();
                else if (ordersOpen)
                    CloseOrders();
                else
                {
                    _playerInputActions.Disable();
                    base.Close();
                }
            }
        }


        /// <summary>
        /// Works out which shipping-time tabs are allowed from delivery state, the clock and the
        /// weekday, selects the first allowed tab and pushes its time to OrderManager.
        /// </summary>
        private void RefreshTimeToggles(bool setup)
        {
            // enable and disable tabs as needed
            float currentTime = ClockManager.Instance.ClockTime;
            // Both tabs are re-enabled first so that restrictions from an earlier call do not
            // carry over.
            _shippingTimeToggle.buttons[0].Enable();
            _shippingTimeToggle.buttons[1].Enable();
            // Any pending, arriving or parked truck blocks both tabs with the out-for-delivery
            // text.
            if (TruckDeliveryManager.Instance.HasOrder() || TruckDeliveryManager.Instance.IsTruckHere() || TruckDeliveryManager.Instance.IsTruckArriving())
            {
                string notAvailable = outforDeliveryRef.GetLocalizedString();
                _shippingTimeToggle.buttons[0].Disable(notAvailable);
                _shippingTimeToggle.buttons[1].Disable(notAvailable);
            }
            // Tab 0 is allowed only from 8 up to, but not including, 16. Example: at 17.5 tab 0 is
            // disabled; at 22.0 tab 1 is disabled too by the next check.
            if (currentTime < 8 || currentTime >= 16)
                _shippingTimeToggle.buttons[0].Disable(availableEightSixteenRef.GetLocalizedString());
            if (currentTime >= 22)
                _shippingTimeToggle.buttons[1].Disable(unavailableNightRef.GetLocalizedString());
            if (ClockManager.Instance.DayOfWeek == DayOfWeek.Sunday)
                _shippingTimeToggle.buttons[0].Disable(unavailableSundayRef.GetLocalizedString());

            // Selection moves to the first enabled tab before SwitchShippingTime reads the tab
            // index.
            _shippingTimeToggle.SetFirstAvailableTabIndex();
            _shippingTimeToggle.ResetTabs();


            // set shipping time
            SwitchShippingTime();
        }

        /// <summary>
        /// Matches the row by reference from the end of the list, destroys it, and then either
        /// closes an emptied cart or moves focus and relinks the remaining rows.
        /// </summary>
        public void RemoveCartObject(CartItemUI item)
        {
            for (int i = _cartWareObjects.Count - 1; i >= 0; i--)
            {
                if (item == _cartWareObjects[i])
                {
                    Destroy(_cartWareObjects[i].gameObject);
                    _cartWareObjects.RemoveAt(i);

                    // The last row is gone, so confirm is disabled, the cost panel hidden and the
                    // cart closed; the return skips relinking, which needs at least one row.
                    if (_cartWareObjects.Count == 0)
                    {
                        ConfirmButton.Disable();
                        ConfirmButton.background.color = redColor;
                        _cartIsEmpty = false;
                        
                        costParent.SetActive(false);
                        CloseCart();
                        return;
                    }

                    if (i > 0 && i == _cartWareObjects.Count)
                    {
                        // deleted final item, and this is its index. Navigate to this list item's parent for QoL.
                        SingletonFindableMonobehavior<NavigationManager>.Instance.SwitchElement(
                            _cartWareObjects[i - 1].minusButton);
                    }
                    else
                    {
                        // Otherwise the row that moved into index i takes focus; for example,
                        // removing row 0 of three focuses the former row 1.
                        SingletonFindableMonobehavior<NavigationManager>.Instance.SwitchElement(
                                _cartWareObjects[i].minusButton);
                    }
                    // Relinking is needed because the removed row's neighbours still point at each
                    // other through it.
                    ConnectCartButtons();
                    break;
                }
            }
            
        }
        
        /// <summary>
        /// Builds one cart row per batch with a positive quantity, shows the cart over the blocker,
        /// refreshes the shipping tabs and sets the confirm button from the chosen time.
        /// </summary>
        public void OpenCart()
        {
            if (ordersOpen)
            {
                return;
            }

            // Batches at zero or below get no row, so the cart list can be shorter than the batch
            // list.
            foreach (var batch in _orderManager.GetOrder().Batches)
            {
                if (batch.Quantity <= 0)
                {
                    continue;
                }

                var newObject = Instantiate(CartItemUIPrefab, cartParent).GetComponent<CartItemUI>();

                newObject.batch = batch;
                newObject.UpdateUI();
                _cartWareObjects.Add(newObject);
            }

            cartUI.SetActive(true);
            cartOpen = true;
            blocker.SetActive(true);

            // Delivery state or the clock may have changed since Open, so the tabs are
            // recalculated here.
            RefreshTimeToggles(false);
            bool orderTimeNotSelected = true;
            foreach (ToggleButton button in _shippingTimeToggle.buttons)
            {
                if (button.active)
                {
                    orderTimeNotSelected = false;
                    break;
                }
            }

            if (orderTimeNotSelected)
            {
                ConfirmButton.Disable();
                ConfirmButton.background.color = redColor;
            }
            else if (!_cartIsEmpty)
            {
                ConfirmButton.Enable();
                ConfirmButton.background.color = Color.white;
            }

            // Links depend on the confirm state set just above, so this runs last.
            ConnectCartButtons();
        }

        /// <summary>
        /// Chains the up and down links of the cart rows' plus and minus columns, then attaches the
        /// last row to the Cancel and Confirm buttons. It expects at least one row, because the
        /// code below indexes count - 1.
        /// </summary>
        private void ConnectCartButtons()
        {
            int count = _cartWareObjects.Count;

            for (int i = 1; i < _cartWareObjects.Count; i++)
            {
                _cartWareObjects[i - 1].plusButton.south = _cartWareObjects[i].plusButton;
                _cartWareObjects[i - 1].minusButton.south = _cartWareObjects[i].minusButton;
                _cartWareObjects[i].plusButton.north = _cartWareObjects[i - 1].plusButton;
                _cartWareObjects[i].minusButton.north = _cartWareObjects[i - 1].minusButton;
            }

            // The minus column always leads down to Cancel; the plus column leads to Confirm only
            // while it is active.
            _cartWareObjects[count - 1].minusButton.south = CancelButton;
            if (ConfirmButton.active)
            {
                _cartWareObjects[count - 1].plusButton.south = ConfirmButton;
            }
            else
            {
                _cartWareObjects[count - 1].plusButton.south =
                    CancelButton; // convenience, so player quickly can press "down" then enter to cancel
            }

            // Back-links let the player move up from the buttons to the last row.
            CancelButton.north = _cartWareObjects[count - 1].minusButton;
            ConfirmButton.north = _cartWareObjects[count - 1].plusButton;
        }

        /// <summary>
        /// Redraws every ware slot, destroys all cart rows, and hides the cart and the blocker.
        /// </summary>
        public void CloseCart()
        {
            // The ware slots are redrawn so they match any quantity changes made in the cart.
            foreach (var item in orderingItemUIs)
            {
                item.UpdateUI();
            }

            // The list is emptied in step with the destroyed objects, so a later OpenCart does not
            // add rows after stale entries.
            for (int i = _cartWareObjects.Count - 1; i >= 0; i--)
            {
                Destroy(_cartWareObjects[i].gameObject);
                _cartWareObjects.RemoveAt(i);
            }

            _cartWareObjects.Clear();

            cartUI.SetActive(false);
            cartOpen = false;
            blocker.SetActive(false);
        }

        /// <summary>
        /// Shows the delivery panel for the truck's current order; it does nothing while the cart
        /// is open.
        /// </summary>
        public void OpenOrders()
        {
            if (cartOpen)
            {
                return;
            }

            ordersUI.SetActive(true);
            // The panel is pointed at the truck's order, not OrderManager's pending one, so it
            // shows what is already being delivered.
            ordersOrderUI.order = TruckDeliveryManager.Instance.GetOrder();
            ordersOrderUI.UpdateUI();

            ordersOpen = true;
            blocker.SetActive(true);
        }

        /// <summary>
        /// Destroys any rows ShowOrder created and hides the panel and the blocker.
        /// </summary>
        public void CloseOrders()
        {
            ClearOrdersWares();
            ordersUI.SetActive(false);
            ordersOpen = false;
            blocker.SetActive(false);
        }

        /// <summary>
        /// Replaces the listed rows with one row per positive-quantity batch of the given order.
        /// </summary>
        public void ShowOrder(OrderManager.Order order)
        {
            ClearOrdersWares();

            foreach (var batch in order.Batches)
            {
                if (batch.Quantity <= 0)
                {
                    continue;
                }

                // The order row prefab is read through its CartItemUI component, so it must carry
                // one.
                var newObject = Instantiate(orderItemUIPrefab, orderParent).GetComponent<CartItemUI>();

                newObject.batch = batch;
                newObject.UpdateUI();

                _orderWareObjects.Add(newObject.gameObject);
            }
        }

        /// <summary>
        /// Destroys each tracked row and empties the list.
        /// </summary>
        private void ClearOrdersWares()
        {
            for (int i = _orderWareObjects.Count - 1; i >= 0; i--)
            {
                Destroy(_orderWareObjects[i]);
                _orderWareObjects.RemoveAt(i);
            }

            _orderWareObjects.Clear();
        }

        /// <summary>
        /// The selected tab index is cast straight to OrderManager.ShippingTime, so tab order must
        /// match that enum, and OrderManager is then told to apply the change.
        /// </summary>
        public void SwitchShippingTime()
        {
            _orderManager.shippingTime = (OrderManager.ShippingTime)_shippingTimeToggle.GetTabIndex();

            _orderManager.SwitchShippingTime();
        }

        /// <summary>
        /// Rebuilds the ware list from the globally available item ids for the selected type tab,
        /// sorts it, and shows page 0.
        /// </summary>
        public void ToggleFilters()
        {
            // Fixed to Stock on every call, so the list is always ordered by stock, lowest first.
            sortingMode = SortingMode.Stock;

            typeMode = (TypeMode)_typeToggle.GetTabIndex();


            // Ids that resolve to something other than a CommercialItem are dropped by OfType, and
            // only wares whose Vendor is none are kept.
            availableWares = SingletonFindableMonobehavior<GlobalDataManager>.Instance.AvailableItemsId
                .Select((id) => SingletonScriptableObject<ItemDatabase>.Instance.GetItem(id))
                .OfType<CommercialItem>().Where((item) => item.Vendor == VendorName.none).ToList();
            switch (typeMode)
            {
                case TypeMode.All:
                    // All reuses the same list object, but the sort below creates a new list
                    // through ToList, so availableWares itself is not reordered.
                    _displayWares = availableWares;
                    break;
                case TypeMode.Produce:
                    _displayWares = availableWares.Where((w) => w.Type == CommercialItemType.Produce).ToList();
                    break;
                case TypeMode.Processed:
                    _displayWares = availableWares.Where((w) => w.Type == CommercialItemType.Processed).ToList();
                    break;
                case TypeMode.AnimalProducts:
                    _displayWares = availableWares.Where((w) => w.Type == CommercialItemType.AnimalProducts).ToList();
                    break;
                case TypeMode.Seafood:
                    _displayWares = availableWares.Where((w) => w.Type == CommercialItemType.Seafood).ToList();
                    break;
                case TypeMode.Drinks:
                    _displayWares = availableWares.Where((w) => w.Type == CommercialItemType.Drinks).ToList();
                    break;
                case TypeMode.Household:
                    _displayWares = availableWares.Where((w) => w.Type == CommercialItemType.Household).ToList();
                    break;
            }

            switch (sortingMode)
            {
                case SortingMode.Name:
                    _displayWares = _displayWares.OrderBy(foo => foo.ItemName).ToList();
                    break;
                case SortingMode.Stock:
                    // Ascending order, so the wares the player holds least of appear first.
                    _displayWares = _displayWares.OrderBy(foo => _orderManager.GetStockAmount(foo)).ToList();
                    break;
                case SortingMode.Profit:
                    // Highest margin first: sale price to customers minus the player's purchase
                    // price.
                    _displayWares = _displayWares.OrderByDescending(foo =>
                        foo.CustomerPurchasePrice - foo.PlayerPurchasePrice).ToList();
                    break;
            }

            // Any filter change returns to the first page.
            UpdateDisplayWares(0);
        }

        /// <summary>
        /// Fills the slots with the wares for the given page, hides leftover slots, fixes focus if
        /// it was on a now-inactive control, and updates the page label and arrows.
        /// </summary>
        private void UpdateDisplayWares(int page)
        {
            _curPage = page;
            for (int i = 0; i < orderingItemUIs.Count; i++)
            {
                if (!orderingItemUIs[i].gameObject.activeSelf)
                {
                    orderingItemUIs[i].gameObject.SetActive(true);
                }

                // Example: 14 wares on page 2 fills slots 0 and 1 with wares 12 and 13 and hides
                // slots 2 to 5.
                if (page * 6 + i >= _displayWares.Count)
                {
                    orderingItemUIs[i].gameObject.SetActive(false);
                    // Deactivating the hidden slot's buttons keeps navigation and
                    // ConnectTypeAndWares from targeting them.
                    orderingItemUIs[i].addButton.active = false;
                    orderingItemUIs[i].plusButton.active = false;
                    orderingItemUIs[i].minusButton.active = false;
                }
                else
                {
                    orderingItemUIs[i].item = _displayWares[page * 6 + i];
                    orderingItemUIs[i].UpdateUI();
                }
            }
            
            // Focus moves only when something already has focus and that element is now inactive;
            // it goes to slot 0's add button, or to its plus button if the ware is already in the
            // order.
            if (SingletonFindableMonobehavior<NavigationManager>.Instance != null && SingletonFindableMonobehavior<NavigationManager>.Instance.GetCurrentElement() != null && orderingItemUIs.Count>0)
            {
                var elem = orderingItemUIs[0].addButton.active ? orderingItemUIs[0].addButton : orderingItemUIs[0].plusButton;
                if (!SingletonFindableMonobehavior<NavigationManager>.Instance.GetCurrentElement().active)
                    SingletonFindableMonobehavior<NavigationManager>.Instance.SwitchElement(elem);
            }

            // Example: 14 wares gives CeilToInt(14 / 6f) = 3, so page index 2 reads "3 / 3".
            pageTMP.text = (page + 1) + " / " + Mathf.CeilToInt(_displayWares.Count / 6f);
            if (page == 0)
            {
                leftButtonTMP.color = opaqueColor;
                leftButtonImage.color = opaqueColor;
                leftButton.active = false;
            }
            else
            {
                leftButtonTMP.color = Color.white;
                leftButtonImage.color = Color.white;
                leftButton.active = true;
            }

            // Example: on page index 2 with 14 wares, (2 + 1) * 6 = 18 is at least 14, so the
            // right arrow is disabled.
            if ((page + 1) * 6 >= _displayWares.Count)
            {
                rightButtonTMP.color = opaqueColor;
                rightButtonImage.color = opaqueColor;
                rightButton.active = false;
            }
            else
            {
                rightButtonTMP.color = Color.white;
                rightButtonImage.color = Color.white;
                rightButton.active = true;
            }
        }

        /// <summary>
        /// Checks the arrow's active flag so that gamepad tab input cannot move below page 0.
        /// </summary>
        public void ScrollLeft()
        {
            if (!leftButton.active)
            {
                return;
            }

            UpdateDisplayWares(_curPage - 1);
        }

        /// <summary>
        /// Checks the arrow's active flag so that gamepad tab input cannot move past the last page.
        /// </summary>
        public void ScrollRight()
        {
            if (!rightButton.active)
            {
                return;
            }

            UpdateDisplayWares(_curPage + 1);
        }
    }
}
