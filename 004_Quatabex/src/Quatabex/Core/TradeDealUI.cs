/*
 * Shows a vendor's trade deal panel. Show stores the vendor, opens the panel, enables its own
 * input and fills the texts through Refresh; Close undoes this. The level comes from
 * TradeDealsUtils, perk lines from GlobalDataManager's trade perks, and the next price from
 * levelUpgradeCosts indexed by level.
 */
using System.Collections.Generic;
using System.Text;
using Quatabex.Utility;
using TMPro;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The trade deal screen a vendor shows in dialogue: the current deal level, the vendor's perks and the price
    /// of the next level.
    /// </summary>
    public class TradeDealUI : SingletonFindableMonobehavior<TradeDealUI>
    {
        [Header("References")]
        [SerializeField] private GameObject panel;
        [SerializeField] private TMP_Text vendorNameTMP;
        [SerializeField] private TMP_Text levelTMP;
        [SerializeField] private TMP_Text perksTMP;
        [SerializeField] private TMP_Text upgradeCostTMP;

        [Header("Settings")]
        [Tooltip("Price of reaching level i + 1 from level i.")]
        [SerializeField] private List<int> levelUpgradeCosts = new List<int> { 100, 250, 500 };

        /// <summary>
        /// Enabled only between Show and Close, so the exit and back bindings act just while the
        /// panel is open.
        /// </summary>
        private PlayerInputActions _inputActions;
        private string _vendorName;

        public bool IsOpen { get; private set; }

        protected override void Awake()
        {
            base.Awake();
            _inputActions = new PlayerInputActions();
            // Both the exit and the gamepad back action close the screen, but only while
            // GamepadManager.InputEnabled is true.
            _inputActions.UI.Exit.performed += _ =>
            {
                if (GamepadManager.InputEnabled) Close();
            };
            _inputActions.GamepadUI.Back.performed += _ =>
            {
                if (GamepadManager.InputEnabled) Close();
            };
            if (panel)
            {
                panel.SetActive(false);
            }
        }

        protected override void OnDestroy()
        {
            _inputActions?.Dispose();
            base.OnDestroy();
        }

        public void Show(string vendorName)
        {
            _vendorName = vendorName;
            // Calling Show again while open switches to the new vendor and refreshes the texts.
            IsOpen = true;
            if (panel)
            {
                panel.SetActive(true);
            }
            _inputActions.Enable();
            Refresh();
        }

        public void Close()
        {
            // A second Close returns early, without disabling input or touching the panel.
            if (!IsOpen)
            {
                return;
            }
            IsOpen = false;
            _inputActions.Disable();
            if (panel)
            {
                panel.SetActive(false);
            }
        }

        /// <summary>
        /// The price of the vendor's next deal level, or -1 at the highest level.
        /// </summary>
        public int GetUpgradeCost()
        {
            // With the default costs {100, 250, 500}: level 0 gives 100 and level 2 gives 500.
            // Level 3 lies past the list and gives -1, as does any negative level.
            int level = TradeDealsUtils.GetTradeLevel(_vendorName);
            return level >= 0 && level < levelUpgradeCosts.Count ? levelUpgradeCosts[level] : -1;
        }

        private void Refresh()
        {
            int level = TradeDealsUtils.GetTradeLevel(_vendorName);
            if (vendorNameTMP)
            {
                vendorNameTMP.text = _vendorName;
            }
            if (levelTMP)
            {
                levelTMP.text = level.ToString();
            }
            if (perksTMP)
            {
                var text = new StringBuilder();
                // Without the global data manager, no perk lines are written and the perks text
                // becomes empty.
                var perks = GlobalDataManager.Instance ? GlobalDataManager.Instance.TradePerks : null;
                if (perks != null)
                {
                    foreach (TradePerk perk in perks.Values)
                    {
                        // Vendor names are compared ignoring case; lines follow the order of the
                        // dictionary's values.
                        if (perk != null && string.Equals(perk.vendorName, _vendorName, System.StringComparison.OrdinalIgnoreCase))
                        {
                            // An unlocked level-2 perk reads "[x] 2: description"; a locked one
                            // starts with "[ ]".
                            text.AppendLine($"{(perk.unlocked ? "[x]" : "[ ]")} {perk.level}: {perk.description}");
                        }
                    }
                }
                perksTMP.text = text.ToString();
            }
            if (upgradeCostTMP)
            {
                int cost = GetUpgradeCost();
                // The -1 of the highest level is shown as a dash instead of a price.
                upgradeCostTMP.text = cost >= 0 ? cost.ToString() : "-";
            }
        }
    }
}
