/*
 * Keeps a stack of open menu screens, looked up by name among the serialized list and every
 * UIMenuScreen below this object. OpenMenu pushes a screen, shows it and stores its close
 * callback. Every close goes through CloseTopScreen, which pops the top screen, hides it and then
 * runs its callback, so screens opened over another one close first. canOpenMenu blocks new
 * screens but does not block closing.
 */
using System;
using System.Collections.Generic;
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The stack of open menu screens (the PDA, its pages...). Menus are opened by name; each remembers what to do
    /// when it closes.
    /// </summary>
    public class UIMenuManager : SingletonFindableMonobehavior<UIMenuManager>
    {
        [Tooltip("The menu screens; the screens below this object are added at start.")]
        [SerializeField] private List<UIMenuScreen> screens = new List<UIMenuScreen>();

        [Tooltip("Turned off while menus must not be opened (cutscenes, transitions...).")]
        public bool canOpenMenu = true;

        private readonly List<UIMenuScreen> _openScreens = new List<UIMenuScreen>();
        private readonly Dictionary<UIMenuScreen, Action> _onCloseActions = new Dictionary<UIMenuScreen, Action>();

        public bool IsThereAnOpenMenu => _openScreens.Count > 0;

        protected override void Awake()
        {
            base.Awake();
            // The true argument includes inactive children, so screens that start hidden are found
            // too. The Contains check keeps a screen already listed in the inspector from being
            // added twice.
            foreach (var screen in GetComponentsInChildren<UIMenuScreen>(true))
            {
                if (!screens.Contains(screen))
                {
                    screens.Add(screen);
                }
            }
        }

        /// <summary>Opens the menu screen of that name on top of the open ones. False if it can't be opened.</summary>
        public bool OpenMenu(string menuName, Action onClose = null)
        {
            if (!canOpenMenu)
            {
                return false;
            }

            // When names repeat, the first matching screen is used. Null entries are skipped.
            UIMenuScreen screen = screens.Find(s => s && s.MenuName == menuName);
            if (!screen)
            {
                Debug.LogError($"[{nameof(UIMenuManager)}] No menu screen named \"{menuName}\".");
                return false;
            }

            // A screen already on the stack is neither reopened nor moved to the top, and its
            // existing close callback is kept.
            if (_openScreens.Contains(screen))
            {
                return false;
            }

            _openScreens.Add(screen);
            // The indexer overwrites any stale callback. A null onClose is stored as well and does
            // nothing on close.
            _onCloseActions[screen] = onClose;
            screen.SetVisible(true);
            return true;
        }

        public bool IsOpen(UIMenuScreen screen) => _openScreens.Contains(screen);

        /// <summary>Closes that screen and the screens opened over it, the top one first.</summary>
        public void CloseScreen(UIMenuScreen screen)
        {
            int index = _openScreens.IndexOf(screen);
            if (index < 0)
            {
                return;
            }

            // Pops Count minus index screens. For example, with A, B and C open, closing B calls
            // CloseTopScreen twice: it closes C, then B, and leaves A open.
            for (int i = _openScreens.Count - 1; i >= index; i--)
            {
                CloseTopScreen();
            }
        }

        public void CloseAllScreens()
        {
            while (_openScreens.Count > 0)
            {
                CloseTopScreen();
            }
        }

        private void CloseTopScreen()
        {
            UIMenuScreen screen = _openScreens[_openScreens.Count - 1];
            _openScreens.RemoveAt(_openScreens.Count - 1);
            // The callback is removed from the dictionary and the screen from the stack before the
            // callback runs. A callback that opens or closes menus therefore sees the stack
            // already updated.
            _onCloseActions.TryGetValue(screen, out Action onClose);
            _onCloseActions.Remove(screen);

            // A screen destroyed while open still has its close callback run.
            if (screen)
            {
                screen.SetVisible(false);
            }
            onClose?.Invoke();
        }
    }
}
