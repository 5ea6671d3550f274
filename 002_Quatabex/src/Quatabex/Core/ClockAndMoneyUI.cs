/*
 * Controls the HUD corner that shows the clock, the money and an optional weekday label. Three
 * flags hold the state. The clock and money flags only ever turn on, through ShowClock and
 * ShowMoney, while the hidden flag toggles with Hide and Show. Every change ends in Refresh, which
 * recomputes all visibility from the flags at once, and Update keeps the weekday text current from
 * the ClockManager singleton while the clock is visible.
 */
using Quatabex.Utility;
using TMPro;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The HUD corner with the clock and the money. The clock and the wallet only show once the player owns them
    /// (ShowClock, ShowMoney); Hide and Show put the whole corner away while a menu covers the screen.
    /// </summary>
    public class ClockAndMoneyUI : SingletonFindableMonobehavior<ClockAndMoneyUI>
    {
        [Header("References")]
        [SerializeField] private CanvasGroup canvasGroup;
        [SerializeField] private GameObject clockGO;
        [SerializeField] private GameObject moneyGO;
        [Tooltip("Optional: shows the day of the week next to the clock.")]
        [SerializeField] private TextMeshProUGUI dayOfWeekTMP;

        [Header("Settings")]
        [SerializeField] private bool clockShownAtStart;
        [SerializeField] private bool moneyShownAtStart;

        private bool _clockShown;
        private bool _moneyShown;
        private bool _hidden;

        protected override void Awake()
        {
            base.Awake();
            _clockShown = clockShownAtStart;
            _moneyShown = moneyShownAtStart;
            // Applies the inspector start flags right after base.Awake, so the corner is correct
            // before any Show or Hide call arrives.
            Refresh();
        }

        public void Hide()
        {
            _hidden = true;
            Refresh();
        }

        public void Show()
        {
            _hidden = false;
            Refresh();
        }

        public void ShowClock()
        {
            _clockShown = true;
            Refresh();
        }

        public void ShowMoney()
        {
            _moneyShown = true;
            Refresh();
        }

        private void Update()
        {
            if (dayOfWeekTMP && _clockShown && !_hidden)
            {
                var clock = SingletonFindableMonobehavior<ClockManager>.Instance;
                if (clock)
                {
                    // The label is rewritten every frame rather than on a day change, so a new
                    // dayCount appears within one frame. With no ClockManager instance, the label
                    // keeps its last text.
                    dayOfWeekTMP.text = clock.DayCountToDayOfWeekLocalizedString(clock.dayCount);
                }
            }
        }

        /// <summary>
        /// Each element is on only when its own flag is set and the corner is not hidden. So Show
        /// after Hide restores exactly what was owned: with the clock owned and the money not, the
        /// clock returns and the money stays off. While hidden, the canvas group also stops
        /// raycasts, so the invisible corner takes no clicks.
        /// </summary>
        private void Refresh()
        {
            if (canvasGroup)
            {
                canvasGroup.alpha = _hidden ? 0f : 1f;
                canvasGroup.blocksRaycasts = !_hidden;
            }

            if (clockGO) clockGO.SetActive(_clockShown && !_hidden);
            if (moneyGO) moneyGO.SetActive(_moneyShown && !_hidden);
            if (dayOfWeekTMP) dayOfWeekTMP.gameObject.SetActive(_clockShown && !_hidden);
        }
    }
}
