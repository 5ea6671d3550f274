/*
 * Shows one orderable item in the ordering grid: icon, name, a new-item marker, crate price and
 * profit, stock owned coloured by warning thresholds, and crates ordered. The add button is
 * swapped for a plus/minus pair once the item has any quantity in the order, and swapped back at
 * zero. Each swap moves gamepad focus and relinks the buttons to the four neighbouring items,
 * using whichever of their buttons are showing. AddItem and RemoveItem change the order through
 * OrderManager and feed the returned quantity into UpdateButtons.
 */
using TMPro;
using DG.Tweening;
using Quatabex.Core;
using UnityEngine;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;

namespace Quatabex.UI
{
    public class OrderingItemUI : MonoBehaviour
    {
        /// <summary>
        /// Must be set before the object is enabled, since OnEnable reads it through UpdateUI
        /// without a null check.
        /// </summary>
        public Core.CommercialItem item;

#region UI
        [Header("Top")]
        [SerializeField] private Image itemIcon;
        [SerializeField] private TextMeshProUGUI nameTMP;
        [SerializeField] private TextMeshProUGUI newTMP;

        private Sequence mySequence;
        
        [Header("Middle")] 
        [SerializeField]
        private int firstWarningStart = 10;
        [SerializeField] 
        private Color firstColor = Color.yellow;
        [SerializeField]
        private int secondWarningStart = 5;
        [SerializeField]
        private Color secondColor = Color.red;
        [SerializeField] private TextMeshProUGUI priceTMP;
        [SerializeField] private TextMeshProUGUI profitTMP;
        [SerializeField] private TextMeshProUGUI ownedHeaderTMP;
        [SerializeField] private TextMeshProUGUI ownedTMP;

        [Header("Bottom")] 
        public Core.ClickButton addButton;
        [SerializeField] private GameObject complicatedButtonGO;
        public Core.ClickButton plusButton;
        public Core.ClickButton minusButton;
        [SerializeField] private TextMeshProUGUI cratesOrderedTMP;
#endregion

        /// <summary>
        /// Grid neighbours used only for navigation links; a null neighbour leaves that direction's
        /// link as it was.
        /// </summary>
        public OrderingItemUI upWare;
        public OrderingItemUI rightWare;
        public OrderingItemUI downWare;
        public OrderingItemUI leftWare;


        //--

        #region Methods
        private void OnEnable() {
            UpdateUI();
        }
        
        public void UpdateUI() {
            itemIcon.sprite = item.sprite;

            nameTMP.text = item.ItemName;

            // Price and profit are per crate, with the type discount taken off the price and added
            // to the profit. Example: crateSize 10, purchase price 3, customer price 5 and
            // discount 4 give price 26 and profit 24.
            int typeDiscount = CommercialItemTypeHelper.Instance.CalculateTypeDiscount(item.Type);
            
            priceTMP.text = (OrderManager.crateSize * item.PlayerPurchasePrice - typeDiscount).ToString();
            profitTMP.text = (OrderManager.crateSize * (item.CustomerPurchasePrice - item.PlayerPurchasePrice) + typeDiscount).ToString();

            ownedTMP.text = OrderManager.Instance.GetStockAmount(item).ToString();
            SetOwnedColor();

            if (GlobalDataManager.Instance.NewItemsId.Contains(item.StringId))
            {
                newTMP.gameObject.SetActive(true);
            }
            else
            {
                newTMP.gameObject.SetActive(false);
            }

            // Passing -1 makes UpdateButtons read the current quantity from OrderManager.
            UpdateButtons(-1);
        }

        private void SetOwnedColor()
        {
            int ownedAmount = OrderManager.Instance.GetStockAmount(item);
            
            // With the defaults 10 and 5, 12 owned shows white, 7 shows the first colour, and 5 or
            // fewer, zero included, shows the second colour.
            if (ownedAmount > firstWarningStart)
            {
                ownedHeaderTMP.color = Color.white;
                ownedTMP.color = Color.white;
            }
            else if (ownedAmount <= firstWarningStart && ownedAmount > secondWarningStart)
            {
                ownedHeaderTMP.color = firstColor;
                ownedTMP.color = firstColor;
            }
            else if (ownedAmount <= secondWarningStart)
            {
                ownedHeaderTMP.color = secondColor;
                ownedTMP.color = secondColor;
            }
        }

        public void UpdateButtons(int amount)
        {
            // A negative amount means the quantity is read from OrderManager; AddItem and
            // RemoveItem pass the quantity they already got back.
            if (amount < 0)
            {
                amount = OrderManager.Instance.QuantityInOrder(item);
            }
            
            if (amount >= OrderManager.maxQuantityPerWare)
            {
                //If amount is 100 or more, only the minus button can be used
                plusButton.active = false;
                // altState marks plus as maxed while inactive; the next branch resets it once the
                // quantity is positive but below the limit while plus is inactive.
                plusButton.altState = true;
            }
            else if (amount > 0 && !plusButton.active)
            {
                //If amount is greater than zero but smaller than 100, set the plus button back to normal
                plusButton.active = true;
                plusButton.altState = false;
            }
            
            // The active flags act as the state marker: the swap to plus/minus runs only when
            // minus is not yet active, and the swap back only when add is not yet active. Repeated
            // calls with the same quantity therefore leave focus and links alone.
            if (amount > 0 && !minusButton.active) //If the add button is active
            {
                //Deactivate the add button gameobject and activate the complicated button go
                addButton.gameObject.SetActive(false);
                addButton.active = false;
                
                complicatedButtonGO.SetActive(true);

                //Activate the plus and minus button
                minusButton.active = true;
                plusButton.active = true;

                // Focus moves to plus because the add button that may hold it has just been
                // hidden.
                NavigationManager.Instance.SwitchElement(plusButton);
                
                ConnectPlusMinusButtons();
            }
            else if (amount == 0 && !addButton.active) //If the plus or minus button is active
            {
                //Deactivate the plus and minus button
                minusButton.active = false;
                plusButton.active = false;
                
                //Deactivate the complicated button go and activate the add button go
                complicatedButtonGO.SetActive(false);
                addButton.active = true;
                addButton.gameObject.SetActive(true);
                
                NavigationManager.Instance.SwitchElement(addButton);
                
                ConnectAddButton();
            }


            //Update the TMP to show the order amounts
            cratesOrderedTMP.text = Mathf.RoundToInt(amount / OrderManager.crateSize).ToString();

        }

        //--
        public void AddItem()
        {
            // Refuses to add once the crates in this order plus those already in the truck reach
            // maxCratesPerDelivery, leaving buttons unchanged.
            if(OrderManager.Instance.crateCount + TruckDeliveryManager.Instance.cratesInTruck >= OrderManager.maxCratesPerDelivery) return;
            
            var amountOfItemInOrder = OrderManager.Instance.AddItem(item);

            UpdateButtons(amountOfItemInOrder);

        }

        public void RemoveItem()
        {
            // Refuses to remove when the order holds no crates at all.
            if (OrderManager.Instance.crateCount <= 0) return;
            
            var amountOfItemInOrder = OrderManager.Instance.RemoveItem(item);

            UpdateButtons(amountOfItemInOrder);
        }

        private void ConnectAddButton()
        {
            //Go up from the add button
            if (upWare != null)
            {
                // Each direction links both ways and targets whichever button the neighbour shows.
                // A neighbour in plus/minus mode is entered through its plus button from above or
                // below, and horizontally through the nearer half: minus of the item to the right,
                // plus of the item to the left.
                if (upWare.addButton.active)
                {
                    addButton.north = upWare.addButton;
                    upWare.addButton.south = addButton;
                }
                else
                {
                    addButton.north = upWare.plusButton;
                    // Both halves of the upper pair point down to this add button, so either one
                    // can reach it.
                    upWare.plusButton.south = addButton;
                    upWare.minusButton.south = addButton;
                }
            }
            
            //Go right from the add button
            if (rightWare != null)
            {
                if (rightWare.addButton.active)
                {
                    addButton.east = rightWare.addButton;
                    rightWare.addButton.west = addButton;
                }
                else
                {
                    addButton.east = rightWare.minusButton;
                    rightWare.minusButton.west = addButton;
                }
            }
            
            //Go down from the add button
            if (downWare != null)
            {
                if (downWare.addButton.active)
                {
                    addButton.south = downWare.addButton;
                    downWare.addButton.north = addButton;
                }
                else
                {
                    addButton.south = downWare.plusButton;
                    downWare.plusButton.north = addButton;
                    downWare.minusButton.north = addButton;
                }
            }
            
            //Go left from the add button
            if (leftWare != null)
            {
                if (leftWare.addButton.active)
                {
                    addButton.west = leftWare.addButton;
                    leftWare.addButton.east = addButton;
                }
                else
                {
                    addButton.west = leftWare.plusButton;
                    leftWare.plusButton.east = addButton;
                }
            }
        }

        private void ConnectPlusMinusButtons()
        {
            //Go up from the plus and minus buttons
            if (upWare != null)
            {
                if (upWare.addButton.active)
                {
                    // Both halves of this pair go to a neighbouring add button, but that button
                    // returns only to plus. Against another pair, plus and minus link column by
                    // column.
                    plusButton.north = upWare.addButton;
                    minusButton.north = upWare.addButton;
                    upWare.addButton.south = plusButton;
                }
                else
                {
                    plusButton.north = upWare.plusButton;
                    minusButton.north = upWare.minusButton;
                    upWare.plusButton.south = plusButton;
                    upWare.minusButton.south = minusButton;
                }
            }
            
            //Go right from the plus and minus buttons
            if (rightWare != null)
            {
                if (rightWare.addButton.active)
                {
                    // Only plus links right and only minus links left, treating minus as the left
                    // half and plus as the right half of the pair.
                    plusButton.east = rightWare.addButton;
                    rightWare.addButton.west = plusButton;
                }
                else
                {
                    plusButton.east = rightWare.minusButton;
                    rightWare.minusButton.west = plusButton;
                }
            }
            
            //Go down from the plus and minus buttons
            if (downWare != null)
            {
                if (downWare.addButton.active)
                {
                    plusButton.south = downWare.addButton;
                    minusButton.south = downWare.addButton;
                    downWare.addButton.north = plusButton;
                }
                else
                {
                    plusButton.south = downWare.plusButton;
                    minusButton.south = downWare.minusButton;
                    downWare.plusButton.north = plusButton;
                    downWare.minusButton.north = minusButton;
                }
            }
            
            //Go left from the plus and minus buttons
            if (leftWare != null)
            {
                if (leftWare.addButton.active)
                {
                    minusButton.west = leftWare.addButton;
                    leftWare.addButton.east = minusButton;
                }
                else
                {
                    minusButton.west = leftWare.plusButton;
                    leftWare.plusButton.east = minusButton;
                }
            }
        }
        #endregion

    }
}
