/*
 * Shows a tooltip panel that follows the mouse, or a fixed gamepad anchor, and describes a shelf,
 * fridge, item stack, placeable or store offer. Each Display overload records one target, starts a
 * delay timer and returns a new id; Update waits out the delay, then UpdateUI picks the first
 * target that is set and fills the matching panel. Callers keep the returned id: RefreshDisplay
 * restarts the optional lifetime, and StopDisplay clears everything, but only for the current id.
 * Both timers tick on unscaled time, and the fades use DOTween with SetUpdate(true), so the panel
 * still works while the game's time scale is zero.
 */
using System.Collections.Generic;
using DG.Tweening;
using Quatabex.Core;
using Quatabex.UI;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.InputSystem;
using UnityEngine.AddressableAssets;
using ScriptableObjectArchitecture;

namespace Quatabex.UI
{
    public class DescriptionPanel : SingletonFindableMonobehavior<DescriptionPanel>
    {
        public static readonly float LifetimeDuration = 0.25f;

        /// <summary>
        /// Distance between the cursor and the panel. Its sign is flipped per axis in Update so the
        /// panel opens away from the nearest screen edges.
        /// </summary>
        [SerializeField] Vector2 offset = new Vector2(20, -20);
        /// <summary>
        /// Seconds the target must stay requested before the panel is filled; slowDisplayDelay
        /// replaces it while slowItemPanel is true.
        /// </summary>
        [SerializeField] float displayDelay = 0.8f;

        [SerializeField] float slowDisplayDelay = 60f;
        /// <summary>
        /// Id of the request now being shown, or -1 when nothing is. It is compared against
        /// callers' ids so that stale stop or refresh calls do nothing.
        /// </summary>
        int _currentDisplayId = -1;
        /// <summary>
        /// Only ever increases, so every Display call hands out a different id.
        /// </summary>
        int _lastDisplayId = -1;

        Timer _lifetimeTimer;
        Timer _delayedDisplayTimer;
        
        Shelf _currentShelf;
        /// <summary>
        /// Screen anchor used in place of the mouse position when the active input type is not
        /// Keyboard.
        /// </summary>
        [SerializeField] Transform DescriptionPanelGamepadLocation; 
        Fridge _currentFridge;
        NpcStoreSellScript _currentSellScript;
        ItemStack _currentItemStack;
        PlaceableItem _placeableItem;
        
        RectTransform _rectTransform;
        
        [Header("Shelfs")]
        [SerializeField] GameObject shelfPanelGO;
        [SerializeField] CanvasGroup shelfCanvasGroup;
        [SerializeField] TextMeshProUGUI shelfNameTMP;
        [SerializeField] TextMeshProUGUI capacityTMP;
        [SerializeField] TextMeshProUGUI attractionTMP;
        [SerializeField] TextMeshProUGUI activeEffectsTMP;
        [SerializeField] TextMeshProUGUI shelfCostTMP;
        [SerializeField] GameObject shelfCostGO;
        [Header("Wares")]
        [SerializeField] GameObject warePanelGO;
        [SerializeField] TextMeshProUGUI productNameTMP;
        [SerializeField] TextMeshProUGUI productTypeTMP;
        [SerializeField] TextMeshProUGUI priceTMP;
        [SerializeField] TextMeshProUGUI itemBrandTMP;

        [SerializeField] List<GameObject> frozenIcons;
        /// <summary>
        /// Items whose tags contain this tag turn on every icon in frozenIcons.
        /// </summary>
        public ItemTag coolingTag;

        [SerializeField] private BoolVariable slowItemPanel;

        [Header("Boosters")]
        [SerializeField] GameObject placeablePanelGO;
        [SerializeField] CanvasGroup boosterCanvasGroup;
        [SerializeField] TextMeshProUGUI placeableNameTMP;
        [SerializeField] TextMeshProUGUI placeableDescriptionTMP;
        [SerializeField] TextMeshProUGUI boosterCostTMP;
        [SerializeField] GameObject placeableCostGO;

        [Header("Debug")]
        [SerializeField] TextMeshProUGUI debugTMP;

        /// <summary>
        /// Most recent fade tween; it is killed before StopDisplay starts its fade-outs and when
        /// UpdateUI finds no target.
        /// </summary>
        Tween _tween;

        /// <summary>
        /// True from the moment UpdateUI fills a panel until StopDisplay runs or UpdateUI finds no
        /// target; DataChanged redraws only while it is true.
        /// </summary>
        bool _isDisplaying = false;

        protected override void Awake()
        {
            base.Awake();

            _rectTransform = GetComponent<RectTransform>();
            shelfCanvasGroup.alpha = 0;
            boosterCanvasGroup.alpha = 0;
            _isDisplaying = false;

            warePanelGO.SetActive(false);
            shelfPanelGO.SetActive(false);
            placeablePanelGO.SetActive(false);
        }

        void Update()
        {
            //make it follow the mouse
            Vector2 mousePos;
            // The read position is in screen pixels for the mouse and a world position for the
            // anchor; both are assigned directly to the RectTransform.
            if (GamepadManager.Instance.CurType==GamepadManager.GamepadType.Keyboard)
            {
                mousePos = Mouse.current.position.ReadValue();
            }
            else
            {
                mousePos = DescriptionPanelGamepadLocation.position;
            }
            
            Vector2 pivot = Vector2.zero;
            // Pivot is 1 on each axis where the cursor is past the screen's middle, so the panel
            // grows toward the centre and stays on screen.
            pivot.x = mousePos.x * 2 > Screen.width ? 1.0f : 0.0f;
            pivot.y = mousePos.y * 2 > Screen.height ? 1.0f : 0.0f;

            _rectTransform.pivot = pivot;
            // Worked example on 1920x1080 with offset (20,-20): cursor (1500,300) gives pivot
            // (1,0), factor (1,-1), shift (20,20) and position (1480,280); cursor (100,100) gives
            // pivot (0,0), factor (-1,-1) and position (120,80).
            _rectTransform.position = mousePos - offset * (2 * pivot - Vector2.one);
            
            // When the delay runs out, the lifetime is reset so it counts from the moment the
            // panel is drawn rather than from the Display call. The else keeps both timers from
            // firing in the same frame.
            if (_delayedDisplayTimer != null && _delayedDisplayTimer.HasElapsed())
            {
                _delayedDisplayTimer = null;
                _lifetimeTimer?.Reset();

                UpdateUI();
            }else if (_lifetimeTimer != null && _lifetimeTimer.HasElapsed())
            {
                _lifetimeTimer = null;
                // Passing the current id guarantees that StopDisplay takes effect.
                StopDisplay(_currentDisplayId);
            }
            
            // Both timers advance after the checks, so an elapsed timer is handled on the
            // following frame.
            _lifetimeTimer?.Tick(Time.unscaledDeltaTime);
            _delayedDisplayTimer?.Tick(Time.unscaledDeltaTime);
        }

        /// <summary>
        /// The id is incremented before the null check, so a throwing call still uses up an id and
        /// replaces the current one. Without a non-negative duration, no new lifetime timer is
        /// created, and the panel stays until StopDisplay is called with the returned id.
        /// </summary>
        public int Display(Shelf shelf, float duration = -1f)
        {
            _currentDisplayId = ++_lastDisplayId;

            if (shelf == null)
            {
                throw new System.ArgumentException("[ShelfDescriptionPanel]: Invalid parameter shelf. It's expected to be non-null.");
            }

            if (slowItemPanel.Value)
            {
                _delayedDisplayTimer = new Timer(slowDisplayDelay);
            }
            else
            {
                _delayedDisplayTimer = new Timer(displayDelay);
            }

            if (duration >= 0f)
            {
                _lifetimeTimer = new Timer(duration);
            }

            _currentShelf = shelf;

            return _currentDisplayId;
        }

        /// <summary>
        /// Same flow as the shelf overload; UpdateUI shows the fridge only when no sell script or
        /// shelf is also set.
        /// </summary>
        public int Display(Fridge fridge, float duration = -1f)
        {
            _currentDisplayId = ++_lastDisplayId;

            if (fridge == null)
            {
                throw new System.ArgumentException("[ShelfDescriptionPanel]: Invalid parameter fridge. It's expected to be non-null.");
            }

            if (slowItemPanel.Value)
            {
                _delayedDisplayTimer = new Timer(slowDisplayDelay);
            }
            else
            {
                _delayedDisplayTimer = new Timer(displayDelay);
            }

            if (duration >= 0f)
            {
                _lifetimeTimer = new Timer(duration);
            }

            _currentFridge = fridge;

            return _currentDisplayId;
        }

        /// <summary>
        /// Same flow; a placeable item has the lowest priority in UpdateUI, so any other set target
        /// is shown instead.
        /// </summary>
        public int Display(PlaceableItem placeableItem, float duration = -1f)
        {
            _currentDisplayId = ++_lastDisplayId;

            if (placeableItem == null)
            {
                throw new System.ArgumentException("[DescriptionPanel]: Invalid parameter placeableItem. It's expected to be non-null.");
            }

            if (slowItemPanel.Value)
            {
                _delayedDisplayTimer = new Timer(slowDisplayDelay);
            }
            else
            {
                _delayedDisplayTimer = new Timer(displayDelay);
            }

            if (duration >= 0f)
            {
                _lifetimeTimer = new Timer(duration);
            }

            _placeableItem = placeableItem;

            return _currentDisplayId;
        }

        /// <summary>
        /// The stack and its Item must both be non-null, because DisplayItem reads itemStack.Item.
        /// </summary>
        public int Display(ItemStack itemStack, float duration = -1f)
        {
            _currentDisplayId = ++_lastDisplayId;

            if (itemStack == null || itemStack.Item == null)
            {
                throw new System.ArgumentException("[ItemDescriptionPanel]: Invalid parameter itemStack. It's expected to be non-null.");
            }

            if (slowItemPanel.Value)
            {
                _delayedDisplayTimer = new Timer(slowDisplayDelay);
            }
            else
            {
                _delayedDisplayTimer = new Timer(displayDelay);
            }

            if (duration >= 0f)
            {
                _lifetimeTimer = new Timer(duration);
            }

            _currentItemStack = itemStack;

            return _currentDisplayId;
        }

        /// <summary>
        /// A sell script has the highest priority in UpdateUI and is shown with its price.
        /// </summary>
        public int Display(NpcStoreSellScript sellScript, float duration = -1f)
        {
            _currentDisplayId = ++_lastDisplayId;

            if (sellScript == null)
            {
                throw new System.ArgumentException("[sellscriptDescriptionPanel]: Invalid parameter sellscript. It's expected to be non-null.");
            }

            if (slowItemPanel.Value)
            {
                _delayedDisplayTimer = new Timer(slowDisplayDelay);
            }
            else
            {
                _delayedDisplayTimer = new Timer(displayDelay);
            }

            if (duration >= 0f)
            {
                _lifetimeTimer = new Timer(duration);
            }

            _currentSellScript = sellScript;

            return _currentDisplayId;
        }

        /// <summary>
        /// Redraws with the current target's data. Before the delay has elapsed, nothing happens,
        /// because the delayed UpdateUI will read fresh data anyway.
        /// </summary>
        public void DataChanged()
        {
            if (_isDisplaying)
            {
                UpdateUI();
            }
        }

        /// <summary>
        /// Restarts the lifetime of a still-current display. It returns false once StopDisplay has
        /// set the id to -1 or a newer Display call has replaced it, and the caller must then call
        /// Display again.
        /// </summary>
        public bool RefreshDisplay(int displayId)
        {
            if (displayId == _currentDisplayId)
            {
                _lifetimeTimer?.Reset();
                return true;
            }

            return false; //backup for when the lifetime of the displayId ran out just before we attempt to refresh it
        }

        /// <summary>
        /// Targets are checked in a fixed order: sell script, shelf, fridge, item stack, placeable.
        /// Only the first one set is drawn; each branch returns after fading its canvas group to 1
        /// over 0.2 seconds.
        /// </summary>
        void UpdateUI()
        {
            _isDisplaying = true;
            
            if (_currentSellScript != null)
            {
                // The prefab is loaded synchronously with WaitForCompletion because DisplayShelf
                // needs its Shelf component in this same frame.
                var placeablePrefabHandle = Addressables.LoadAssetAsync<GameObject>(_currentSellScript.itemToSell.PlaceablePrefabAddress);
                Placeable placeable = placeablePrefabHandle.WaitForCompletion().GetComponent<Placeable>();
                
                if (_currentSellScript.itemToSell.PlaceableType == PlaceableItem.PlaceableItemType.shelf)
                {
                    // _currentShelf is pointed at the prefab's Shelf so DisplayShelf can read
                    // capacity and attraction from the offered shelf. The handle is released only
                    // after DisplayShelf has finished reading it.
                    _currentShelf = placeable.GetComponent<Shelf>();
                    shelfCostTMP.text = _currentSellScript.itemToSell.Price.ToString();
                    shelfCostGO.SetActive(true);
                    
                    DisplayShelf(_currentSellScript.itemToSell);
                    Addressables.Release(placeablePrefabHandle);
                    
                    _tween = DOTween.To(() => shelfCanvasGroup.alpha, value => shelfCanvasGroup.alpha = value, 1, 0.2f).SetUpdate(true);
                    return;
                }

                // Any offer that is not a shelf is drawn on the booster panel with its cost shown;
                // the loaded prefab is not used here, so it is released first.
                if (_currentSellScript.itemToSell.PlaceableType != PlaceableItem.PlaceableItemType.shelf)
                {
                    Addressables.Release(placeablePrefabHandle);
                    DisplayPlaceable(_currentSellScript.itemToSell, true);
                    
                    _tween = DOTween.To(() => boosterCanvasGroup.alpha, value => boosterCanvasGroup.alpha = value, 1, 0.2f).SetUpdate(true);
                    return;
                }
            }
            
            if (_currentShelf != null)
            {
                var shelfPlaceable = _currentShelf.GetComponent<ShelfPlaceable>(); 
                // A shelf without a ShelfPlaceable returns without drawing, and _isDisplaying is
                // left true.
                if(shelfPlaceable == null) return;

                shelfCostGO.SetActive(false);
                
                DisplayShelf(shelfPlaceable.PlaceableItem);
                
                _tween = DOTween.To(() => shelfCanvasGroup.alpha, value => shelfCanvasGroup.alpha = value, 1, 0.2f).SetUpdate(true);
                return;
            }

            if (_currentFridge != null)
            {
                shelfCostGO.SetActive(false);
                
                DisplayFridge(_currentFridge.ItemStack);
                
                _tween = DOTween.To(() => shelfCanvasGroup.alpha, value => shelfCanvasGroup.alpha = value, 1, 0.2f).SetUpdate(true);
                return;
            }

            if (_currentItemStack != null)
            {
                // An item stack alone shows only the ware panel with its brand; no canvas group is
                // faded here.
                DisplayItem(_currentItemStack, true);
                return;
            }

            if (_placeableItem != null)
            {
                DisplayPlaceable(_placeableItem);
                _tween = DOTween.To(() => boosterCanvasGroup.alpha, value => boosterCanvasGroup.alpha = value, 1, 0.2f).SetUpdate(true);
                return;
            }

            // Reached only when no target is set, for example after StopDisplay has cleared the
            // fields.
            _isDisplaying = false;
            _tween?.Kill();
        }
        
        void DisplayShelf(PlaceableItem placeableItem)
        {
            shelfPanelGO.SetActive(true);
            
            shelfNameTMP.text = placeableItem.ItemName;
            
            // Placeholder count for an empty shelf; it is overwritten further down when the shelf
            // holds a stack.
            capacityTMP.text = " 0/" + _currentShelf.capacity.ToString();
            int attraction = _currentShelf.CalculateAttraction();
            
            // Attraction
            attractionTMP.text = attraction.ToString() + "/5 ";

            BoostContainer shelfBoosts = _currentShelf.GetComponent<BoostContainer>();

            string boostNames = "";
            
            if (shelfBoosts != null && shelfBoosts.boosts != null)
            {
                // The change from the shelf's base attraction is shown only when the shelf has a
                // BoostContainer with a boost list. For example, base 2 and calculated 4 give "4/5
                // (+2)", and base 3 and calculated 1 give "1/5 (-2)"; the minus sign comes from
                // the integer's own formatting.
                if (_currentShelf.baseAttraction < attraction)
                {
                    attractionTMP.text += "(+" + (attraction - _currentShelf.baseAttraction) + ")";
                }
                else if (_currentShelf.baseAttraction > attraction)
                {
                    attractionTMP.text += "(" + (attraction - _currentShelf.baseAttraction) + ")";
                }
                
                for (int i = 0; i < shelfBoosts.boosts.Count; i++)
                {
                    boostNames += shelfBoosts.boosts[i].boostName;
                    // Only boosts whose exact type is ShelfBoost get an attraction suffix, such as
                    // "(+1)", "(-1)" or "(0)"; subclasses fail this exact-type check.
                    if (shelfBoosts.boosts[i].GetType() == typeof(ShelfBoost))
                    {
                        ShelfBoost sb = (ShelfBoost)shelfBoosts.boosts[i];
                        string attractionSign = "";
                        
                        if (sb.attraction > 0)
                        {
                            attractionSign = "+";
                        }
                        else if (sb.attraction < 0)
                        {
                            attractionSign = "";
                        }
                        boostNames = boostNames + "(" + attractionSign + sb.attraction.ToString() + ")";
                    }
                    // The separator is left off after the last boost, so three boosts read "a, b,
                    // c".
                    if (i != shelfBoosts.boosts.Count - 1)
                    {                        
                        boostNames += ", ";
                    }
                }
            }

            // Active effects
            if (boostNames != "")
            {
                activeEffectsTMP.text = boostNames;
                // The parent row is toggled so an empty effects line takes no space.
                activeEffectsTMP.transform.parent.gameObject.SetActive(true);
            }
            else
            {
                activeEffectsTMP.transform.parent.gameObject.SetActive(false);
            }
            
            // Item
            if (_currentShelf.EntityItem && _currentShelf.EntityItem.ItemStack != null)
            {
                DisplayItem(_currentShelf.EntityItem.ItemStack);
                capacityTMP.text = _currentShelf.EntityItem.ItemStack.Quantity.ToString() + "/" + _currentShelf.capacity.ToString();
            }
            else
            {
                warePanelGO.SetActive(false);
            }
        }

        private void DisplayFridge(ItemStack itemStack)
        {
            shelfPanelGO.SetActive(true);
            
            // A fridge has no PlaceableItem, so its name comes from its localized string
            // reference.
            shelfNameTMP.text = _currentFridge.FridgeRef.GetLocalizedString();
            
            // A fridge shows a fixed capacity of 20 and attraction of 2, and never shows active
            // effects.
            capacityTMP.text = " 0/20";
            
            attractionTMP.text = "2/5 ";
            
            activeEffectsTMP.transform.parent.gameObject.SetActive(false);

            if (itemStack != null)
            {
                DisplayItem(itemStack);
                capacityTMP.text = itemStack.Quantity.ToString() + "/20";
            }
            else
            {
                warePanelGO.SetActive(false);
            }
        }

        void DisplayItem(ItemStack itemStack, bool displayBrand = false)
        {
            // Only CommercialItem stacks are drawn. For any other item, the ware panel and its
            // texts keep whatever state they had before.
            CommercialItem commercialItem = itemStack.Item as CommercialItem;
            if (commercialItem != null)
            {
                warePanelGO.SetActive(true);

                productNameTMP.text = commercialItem.ItemName;
                priceTMP.text = commercialItem.CustomerPurchasePrice + "";
                // The type label comes from the CommercialItemTypeHelper singleton's EnumToString
                // for the item's Type.
                productTypeTMP.text = SingletonFindableMonobehavior<CommercialItemTypeHelper>.Instance.EnumToString(commercialItem.Type);

                if (displayBrand)
                {
                    itemBrandTMP.text = commercialItem.Brand;
                    itemBrandTMP.gameObject.SetActive(true);
                }
                else
                {
                    itemBrandTMP.gameObject.SetActive(false);
                }

                if (commercialItem.ItemTags.Contains(coolingTag))
                {
                    foreach (GameObject icon in frozenIcons)
                    {
                        icon.SetActive(true);
                    }
                }
                else
                {
                    foreach (GameObject icon in frozenIcons)
                    {
                        icon.SetActive(false);
                    }
                }
            }
        }

        void DisplayPlaceable(PlaceableItem placeableItem, bool showCost = false)
        {
            placeablePanelGO.SetActive(true);

            placeableNameTMP.text = placeableItem.ItemName;
            placeableDescriptionTMP.text = placeableItem.Description;
            
            // The cost line appears only for store offers; placed items are shown without a price.
            if (showCost)
            {
                placeableCostGO.SetActive(true);
                boosterCostTMP.text = placeableItem.Price.ToString();
            }
            else
            {
                placeableCostGO.SetActive(false);
            }
        }

        /// <summary>
        /// Calls with an older or already stopped id are ignored, so one caller cannot close a
        /// panel another caller has since opened.
        /// </summary>
        public void StopDisplay(int displayID)
        {
            if (displayID == _currentDisplayId)
            {
                _isDisplaying = false;
                
                _tween?.Kill();

                // Both canvas groups fade to 0 over 0.1 seconds, because only one of them was
                // raised and which one is not tracked.
                _tween = DOTween.To(() => shelfCanvasGroup.alpha, value => shelfCanvasGroup.alpha = value, 0, 0.1f)
                    .SetUpdate(true);
                _tween = DOTween.To(() => boosterCanvasGroup.alpha, value => boosterCanvasGroup.alpha = value, 0, 0.1f).SetUpdate(true);

                _currentShelf = null;
                _currentFridge = null;
                _currentItemStack = null;
                _currentSellScript = null;
                _delayedDisplayTimer = null;
                _lifetimeTimer = null;
                // Resetting to -1 means no id handed out by Display matches anymore until the next
                // Display call.
                _currentDisplayId = -1;
                
                // The panels are deactivated right away, so the fade-outs started above run on
                // already hidden objects.
                warePanelGO.SetActive(false);
                shelfPanelGO.SetActive(false);
                placeablePanelGO.SetActive(false);
            }
        }
    }
}
