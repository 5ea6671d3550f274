using System.Collections.Generic;
using Quatabex.UI;
using UnityEngine;
using UnityEngine.Events;

namespace Quatabex.Core
{
    /// <summary>
    /// A row of toggle buttons of which one is chosen (a filter, a shipping time). Clicking an enabled button
    /// chooses it and raises onTabChanged.
    /// </summary>
    public class ToggleGroup : MonoBehaviour
    {
        public List<ToggleButton> buttons = new();
        [SerializeField] private int curTabIndex;
        public UnityEvent onTabChanged = new();

        private void Awake()
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                int index = i;
                if (buttons[i]) buttons[i].OnClick.AddListener(() => SelectTab(index));
            }
        }

        private void OnEnable()
        {
            ResetTabs();
        }

        public int GetTabIndex()
        {
            return curTabIndex;
        }

        public void SelectTab(int index)
        {
            if (index < 0 || index >= buttons.Count || !buttons[index] || !buttons[index].active) return;
            curTabIndex = index;
            ResetTabs();
            onTabChanged.Invoke();
        }

        /// <summary>Chooses the first enabled button (the first one when none is enabled).</summary>
        public void SetFirstAvailableTabIndex()
        {
            int first = buttons.FindIndex(b => b && b.active);
            curTabIndex = first >= 0 ? first : 0;
        }

        /// <summary>Shows the chosen button as on and the others as off.</summary>
        public void ResetTabs()
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                if (buttons[i]) buttons[i].SetOn(i == curTabIndex && buttons[i].active);
            }
        }
    }
}
