using System;
using System.Collections.Generic;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;
using UnityEngine.Localization;

namespace Quatabex.Core
{
    /// <summary>
    /// Keeps the shop from staying shut all day: when the shop is still closed some time after today's first
    /// opening time, the player is warned, and later taken to the shop. Each happens once a day; the daily loop
    /// resets them when the player goes to sleep.
    /// </summary>
    public class LateOpeningTeleporter : SingletonFindableMonobehavior<LateOpeningTeleporter>
    {
        [Header("Settings")]
        [SerializeField, ExposedScriptableObject] private ShopSettings shopSettings;
        [Tooltip("Minutes after the opening time at which the player is warned.")]
        [SerializeField] private int warningDelayMinutes = 30;
        [Tooltip("Minutes after the opening time at which the player is taken to the shop.")]
        [SerializeField] private int teleportDelayMinutes = 60;
        [SerializeField] private string shopLevelName = "The Shop - Small";
        [SerializeField] private string shopLevelEntry = "LateOpeningEntry";

        [Header("References")]
        [SerializeField] private ShopStatusVariable shopStatusVariable;
        [SerializeField] private LocalizedString lateWarningRef;
        [SerializeField] private LocalizedString lateWarningBodyRef;

        private bool _warnedLate;
        private bool _teleportedLate;

        public void ResetLateBooleans()
        {
            _warnedLate = false;
            _teleportedLate = false;
        }

        private void Update()
        {
            if (_teleportedLate || !shopSettings || !shopStatusVariable || shopStatusVariable.Value != ShopStatus.Closed)
            {
                return;
            }

            var clock = SingletonFindableMonobehavior<ClockManager>.Instance;
            var levelManager = SingletonFindableMonobehavior<LevelManager>.Instance;
            var transitionManager = SingletonFindableMonobehavior<UI.TransitionManager>.Instance;
            if (!clock || clock.IsPaused || !levelManager || levelManager.IsSwitching ||
                (transitionManager && transitionManager.IsTransitioning) ||
                GameStateManager.GameState != GameState.Default)
            {
                return;
            }

            // The first opening time of the day; none means the shop doesn't open today. Once the opening hours are
            // over there is nothing left to be late for.
            ShopOpeningTimeEntry opening = shopSettings.GetNextOpeningTimeEntry(clock.DayOfWeek, 0, 0);
            if (opening == null || !shopSettings.CanBeOpen(clock.DayOfWeek, clock.GetClockHours(), clock.GetClockMinutes(), out _))
            {
                return;
            }

            int minutesLate = clock.GetTotalMinutes() - opening.StartTotalMinutes;
            if (!_warnedLate && minutesLate >= warningDelayMinutes)
            {
                _warnedLate = true;
                Messages.PostMessage(lateWarningRef.GetLocalizedString(), lateWarningBodyRef.GetLocalizedString(), 8);
            }

            if (minutesLate >= teleportDelayMinutes)
            {
                _teleportedLate = true;
                if (levelManager.CurrentLevelName != shopLevelName)
                {
                    levelManager.SwitchToLevel(shopLevelName + "@" + shopLevelEntry);
                }
            }
        }
    }
}
