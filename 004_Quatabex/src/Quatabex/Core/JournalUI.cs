/*
 * Controls the open PDA screen. Awake builds its own PlayerInputActions and binds exit and back to
 * closing all screens, and dedicated keys to jumping to tabs. Pressing a tab's key while that tab
 * is already open closes the screens instead. The actions are enabled only while this object is
 * enabled, and every handler also requires GamepadManager.InputEnabled and an unlocked
 * pdaTabGroup. Each frame it shows the clock, rounded down to five minutes, and the day count.
 * LockTabs freezes global input, the close button and the tabs together.
 */
using TMPro;
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.InputSystem;

namespace Quatabex.Core
{
    public class JournalUI : SingletonFindableMonobehavior<JournalUI>
    {
        /// <summary>
        /// Created in Awake and enabled only between OnEnable and OnDisable, so the bindings below
        /// respond only while the journal is shown.
        /// </summary>
        private PlayerInputActions _playerInputActions;

        public TextMeshProUGUI clockTMP;
        public TextMeshProUGUI dayTMP;

        public TabGroup pdaTabGroup;

        public ShopReport shopReport;

        public bool isOpen;

        public ClickButton closePDAButton;

        protected override void Awake()
        {
            base.Awake();
            
            _playerInputActions = new PlayerInputActions();
            // Exit and Back behave the same: they close all screens unless input is disabled or
            // the tabs are locked.
            _playerInputActions.UI.Exit.performed += _ =>
            {
                if (GamepadManager.InputEnabled)
                {
                    if (!pdaTabGroup.locked) UIMenuManager.Instance.CloseAllScreens();
                }
            };

            _playerInputActions.GamepadUI.Back.performed += _ =>
            {
                if (GamepadManager.InputEnabled)
                {
                    if (!pdaTabGroup.locked) UIMenuManager.Instance.CloseAllScreens();
                }
            };

            // Each PDA key opens its tab, or closes the screens if that tab is already current.
            // Planner maps to tab 0, Inventory to 1, Map to 2 and Settings to 5.
            _playerInputActions.PDA.Planner.performed += _ =>
            {
                if (GamepadManager.InputEnabled && !pdaTabGroup.locked)
                {
                    if (pdaTabGroup.CurTabIndex == 0)
                    {
                        UIMenuManager.Instance.CloseAllScreens();
                    }
                    else
                    {
                        pdaTabGroup.SwitchToTab(0);
                    }
                }
            };
            
            _playerInputActions.PDA.Inventory.performed += _ =>
            {
                if (GamepadManager.InputEnabled && !pdaTabGroup.locked)
                {
                    if (pdaTabGroup.CurTabIndex == 1)
                    {
                        UIMenuManager.Instance.CloseAllScreens();
                    }
                    else
                    {
                        pdaTabGroup.SwitchToTab(1);
                    }
                }
            };
            
            _playerInputActions.PDA.Map.performed += _ =>
            {
                if (GamepadManager.InputEnabled && !pdaTabGroup.locked)
                {
                    if (pdaTabGroup.CurTabIndex == 2)
                    {
                        UIMenuManager.Instance.CloseAllScreens();
                    }
                    else
                    {
                        pdaTabGroup.SwitchToTab(2);
                    }
                }
            };
            
            _playerInputActions.PDA.Settings.performed += _ =>
            {
                if (GamepadManager.InputEnabled && !pdaTabGroup.locked)
                {
                    if (pdaTabGroup.CurTabIndex == 5)
                    {
                        UIMenuManager.Instance.CloseAllScreens();
                    }
                    else
                    {
                        pdaTabGroup.SwitchToTab(5);
                    }
                }
            };
        }

        private void OnEnable()
        {
            // isOpen simply mirrors whether this object is enabled.
            isOpen = true;
            _playerInputActions.Enable();
        }

        private void OnDisable()
        {
            isOpen = false;
            _playerInputActions.Disable();
        }

        private void Update()
        {
            var clock = ClockManager.Instance;

            clock.GetClockHoursAndMinutes(out int clockHours, out int clockMinutes);
            // Integer division rounds down to a five-minute step. For example, 14:07 shows as
            // 14:05, and 9:03 shows as 09:00 with the D2 padding.
            clockMinutes = (clockMinutes / 5) * 5;
            clockTMP.text = string.Format("{0:D2}:{1:D2}", clockHours, clockMinutes);

            dayTMP.text = clock.dayCount.ToString();
        }

        /// <summary>
        /// Locking turns off GamepadManager.InputEnabled, which these handlers and TabGroup's tab
        /// keys check, disables the close button and greys out the tabs. Unlocking sets input back
        /// on regardless of its earlier value.
        /// </summary>
        public void LockTabs(bool setToLocked)
        {
            if (setToLocked)
            {
                GamepadManager.InputEnabled = false;
                closePDAButton.Disable();
            }
            else
            {
                GamepadManager.InputEnabled = true;
                closePDAButton.Enable();
            }
            
            pdaTabGroup.LockTabs(setToLocked);
        }
    }
}
