/*
 * Opens the journal menu on a chosen tab, either from dedicated input shortcuts or on request for
 * the marketing report. Awake creates the input action set and attaches one handler per tab.
 * OnEnable, OnDisable and SetAcceptingInput switch the action set on and off, and OnDestroy
 * disposes it. Every route ends in OpenMenu, which opens only when the menu manager allows it and
 * no other menu is open. When the menu opens, OpenMenu pauses the game, and the callback it hands
 * over sets the default state again.
 */
using System.Collections;
using Cinemachine;
using FMODUnity;
using ScriptableObjectArchitecture;
using Quatabex.Components;
using Quatabex.UI;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using YarnSpinner;
using UnityEngine.InputSystem;

namespace Quatabex.Core
{
    public class OpenGameMenuScript : SingletonFindableMonobehavior<OpenGameMenuScript>
    {
        /// <summary>
        /// Menu name passed to the menu manager for every tab opened from this component.
        /// </summary>
        [SerializeField]
        private string pdaMenuName = "JournalUI";
        public BoolVariable pdaUnlocked;
        public TabGroup pdaTabGroup;
        
        private PlayerInputActions _playerInputActions;
        private bool _acceptingInput = true;
        public ShopReport shopReport;
        private void OnEnable()
        {
            _playerInputActions.Enable();
        }

        /// <summary>
        /// Lets other code mute the tab shortcuts without disabling the component. The flag only
        /// records the last request, and the action set follows it.
        /// </summary>
        public void SetAcceptingInput(bool val)
        {
            _acceptingInput = val;

            if (_acceptingInput)
            {
                _playerInputActions.Enable();
            }
            else
            {
                _playerInputActions.Disable();
            }
        }

        protected override void Awake()
        {
            base.Awake();

            _playerInputActions = new PlayerInputActions();

            // Each shortcut is ignored while gamepad input is off, the game is paused, the pause
            // UI is open or the journal is already open. Otherwise it opens its tab only if the
            // journal is unlocked and that tab's button is active. This handler opens tab 0, and
            // the ones below open tabs 1, 2 and 5.
            _playerInputActions.PDA.Planner.performed += _ =>
            {
                if(!GamepadManager.InputEnabled || GameStateManager.GameState == GameState.Paused ||
                   PauseUI.Instance.IsOpen || (JournalUI.Instance && JournalUI.Instance.isOpen)) return;
                
                if (pdaUnlocked.Value && pdaTabGroup.IsButtonActive(0))
                {
                    OpenMenu(pdaMenuName, 0);
                }
            };
            
            _playerInputActions.PDA.Inventory.performed += _ =>
            {
                if(!GamepadManager.InputEnabled || GameStateManager.GameState == GameState.Paused ||
                   PauseUI.Instance.IsOpen || (JournalUI.Instance && JournalUI.Instance.isOpen)) return;
                
                if (pdaUnlocked.Value && pdaTabGroup.IsButtonActive(1))
                {
                    OpenMenu(pdaMenuName, 1);
                }
            };
            
            _playerInputActions.PDA.Map.performed += _ =>
            {
                if(!GamepadManager.InputEnabled || GameStateManager.GameState == GameState.Paused ||
                   PauseUI.Instance.IsOpen || (JournalUI.Instance && JournalUI.Instance.isOpen)) return;
                
                if (pdaUnlocked.Value && pdaTabGroup.IsButtonActive(2))
                {
                    OpenMenu(pdaMenuName, 2);
                }
            };
            
            _playerInputActions.PDA.Settings.performed += _ =>
            {
                if(!GamepadManager.InputEnabled || GameStateManager.GameState == GameState.Paused ||
                   PauseUI.Instance.IsOpen || (JournalUI.Instance && JournalUI.Instance.isOpen)) return;
                
                // Tab 3 is opened only through OpenMarketing, and no shortcut here opens tab 4.
                if (pdaUnlocked.Value && pdaTabGroup.IsButtonActive(5))
                {
                    OpenMenu(pdaMenuName, 5);
                }
            };
        }

        /// <summary>
        /// Coroutine that waits one frame at a time while the cash register is open, and skips the
        /// wait when there is no register. It then flags the report as new and requests tab 3, but
        /// OpenMenu's checks can still refuse to open it.
        /// </summary>
        public IEnumerator OpenMarketing()
        {
            if (CashRegister.Instance != null)
            {
                while (CashRegister.Instance.IsOpen)
                {
                    yield return null;
                }
            }
            shopReport.SetIsNewReport();
            OpenMenu(pdaMenuName, 3);
        }
        

        private void OpenMenu(string menuName, int tabIndex)
        {
            UIMenuManager menuManager = UIMenuManager.Instance;
            if (menuManager.canOpenMenu && GameStateManager.GameState == GameState.Default && !menuManager.IsThereAnOpenMenu)
            {
                // A tab index of -1 leaves the tab group on its current tab.
                if (tabIndex != -1)
                {
                    pdaTabGroup.SetTabIndex(tabIndex);
                }
                // The game is paused only when the manager reports that the menu opened. The
                // lambda passed along with the menu sets the state back to Default.
                if (menuManager.OpenMenu(menuName,
                        () => { GameStateManager.SetGameState(GameState.Default); }))
                {
                    GameStateManager.SetGameState(GameState.Paused);
                }
            }
        }

        private void OnDisable()
        {
            _playerInputActions.Disable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Awake creates a fresh action set for each instance, so each instance disposes its
            // own here.
            _playerInputActions.Dispose();
        }
    }
}
