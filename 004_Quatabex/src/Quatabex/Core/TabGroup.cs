/*
 * Keeps exactly one page of tabs active, chosen by curTabIndex. buttons[i] drives tabs[i], so the
 * two lists must line up by index. The TabLeft and TabRight actions step through the tabs,
 * skipping hidden buttons, and TabButton forwards pointer hover and clicks. The current button
 * shows the selected sprite, a hovered one shows highlighted, and all others show normal. locked
 * blocks hover and the group's own switching paths. LockTabs sets it and recolors the buttons.
 */
using System.Collections.Generic;
using FMODUnity;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

namespace Quatabex.Core
{
    public class TabGroup : MonoBehaviour
    {
        public List<TabButton> buttons;
        public List<GameObject> tabs;
        public List<CustomButton> customButtons;
        public Sprite normal;
        public Sprite highlighted;
        public Sprite selected;
        public Color disabledImageColor;
        public Color disabledTextColor;

        /// <summary>
        /// -1 means no tab has been chosen yet, and OnEnable then starts at 0. The field is
        /// serialized, so an inspector value picks the starting tab.
        /// </summary>
        [SerializeField] private int curTabIndex = -1;

        public int CurTabIndex => curTabIndex;

        private PlayerInputActions _playerInputActions;
        public StudioEventEmitter studioEventEmitter;
        public bool locked;

        private void Awake()
        {
            _playerInputActions = new PlayerInputActions();
            // Each tab key steps one index. SwitchToTab then skips hidden buttons and ignores
            // steps past either end.
            _playerInputActions.UI.TabLeft.performed += _ =>
            {
                if (GamepadManager.InputEnabled && !locked)
                {
                    SwitchToTab(curTabIndex - 1);
                }
            };
            _playerInputActions.UI.TabRight.performed += _ =>
            {
                if (GamepadManager.InputEnabled && !locked)
                {
                    SwitchToTab(curTabIndex + 1);
                }
            };
        }

        private void OnEnable()
        {
            // Every button goes back to normal first. Switching to the current tab again then
            // shows only its page, plays the sound, and may move past a hidden button before the
            // selected sprite is set.
            foreach (var button in buttons)
            {
                button.background.sprite = normal;
            }

            if (curTabIndex == -1)
            {
                curTabIndex = 0;
                SwitchToTab(curTabIndex);
            }
            else
            {
                SwitchToTab(curTabIndex);
            }
            
            buttons[curTabIndex].background.sprite = selected;
            _playerInputActions.Enable();
            // Rebuilds the shown page's layout immediately rather than at the next canvas update.
            LayoutRebuilder.ForceRebuildLayoutImmediate((RectTransform)tabs[curTabIndex].transform);
        }

        private void OnDisable()
        {
            _playerInputActions.Disable();
        }

        public void OnTabEnter(TabButton btn)
        {
            if (locked)
            {
                return;
            }
            // ResetTabs clears any earlier hover sprite first. The hovered button is then
            // highlighted unless it is the current tab.
            ResetTabs();
            if (btn != buttons[curTabIndex])
            {
                btn.background.sprite = highlighted;
            }
        }
        public void OnTabExit(TabButton btn)
        {
            if (locked)
            {
                return;
            }
            ResetTabs();
        }
        public void OnTabSelected(TabButton btn)
        {
            if (locked)
            {
                return;
            }
            SwitchToTab(btn.tabIndex);
        }

        /// <summary>
        /// Does not check locked; the key handlers, OnTabSelected and JournalUI check it before
        /// calling. A hidden button is skipped in the direction of travel. Example with button 3
        /// hidden: from tab 2, index 3 moves on to 4; from tab 4, index 3 moves back to 2. A hidden
        /// button at the current index is selected anyway, because neither step applies.
        /// </summary>
        public void SwitchToTab(int index)
        {
            while (true)
            {
                if (index > -1 && index < tabs.Count)
                {
                    if (!buttons[index].gameObject.activeSelf)
                    {
                        if (index < curTabIndex)
                        {
                            index--;
                            continue;
                        }

                        if (index > curTabIndex)
                        {
                            index++;
                            continue;
                        }
                    }

                    break;
                }
                // Reached only when index is out of range, for example -1 from TabLeft at tab 0.
                // Nothing changes and no sound plays.
                return;
            }
            
            curTabIndex = index;
            buttons[curTabIndex].background.sprite = selected;
            
            for (int i = 0; i < tabs.Count; i++)
            {
                if (i == index)
                {
                    tabs[i].SetActive(true);
                }
                else
                {
                    tabs[i].SetActive(false);
                }
            }

            // The sound and ResetTabs run on every successful switch, including a reselection of
            // the current tab.
            studioEventEmitter.Play();
            
            ResetTabs();
        }

        public void ResetTabs()
        {
            foreach (var button in buttons)
            {
                if (button == buttons[curTabIndex])
                {
                    continue;
                }
                
                button.background.sprite = normal;
            }
        }

        /// <summary>
        /// Sets the index only. Pages and sprites follow on the next OnEnable or switch.
        /// </summary>
        public void SetTabIndex(int index)
        {
            curTabIndex = index;
        }

        public bool IsButtonActive(int index)
        {
            if (buttons[index].gameObject.activeSelf)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Showing a hidden button makes its tab reachable again by stepping and by SwitchToTab.
        /// </summary>
        public void SetButtonActive(int index)
        {
            if (!buttons[index].gameObject.activeSelf)
            {
                buttons[index].gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Locked buttons take the disabled colors, and unlocking sets them to white rather than
        /// restoring any earlier color.
        /// </summary>
        public void LockTabs(bool setToLocked)
        {   
            locked = setToLocked;

            if (setToLocked)
            {
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].background.color = disabledImageColor;

                    if (buttons[i].text != null)
                    {
                        buttons[i].text.color = disabledTextColor;
                    }
                }
            }
            else
            {
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].background.color = Color.white;

                    if (buttons[i].text != null)
                    {
                        buttons[i].text.color = Color.white;
                    }
                }
            }
        }
    }
}
