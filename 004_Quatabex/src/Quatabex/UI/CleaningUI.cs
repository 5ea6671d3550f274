using ScriptableObjectArchitecture;
using Quatabex.Core;
using Quatabex.Utility;
using TMPro;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// The cleaning button of the HUD, shown once dirt can appear: it shows whether the interaction system is in
    /// cleaning mode and how much dirt was cleaned today.
    /// </summary>
    public class CleaningUI : SingletonFindableMonobehavior<CleaningUI>
    {
        [Header("References")]
        [SerializeField] private GameObject panel;
        [SerializeField] private GameObject activeIndicator;
        [SerializeField] private TMP_Text cleanedTodayTMP;

        [Header("Asset References")]
        [SerializeField] private BoolVariable allowDirtSpawn;
        [SerializeField] private IntVariable dirtCleanedToday;

        private bool _hidden;

        public bool IsCleaning
        {
            get
            {
                var interaction = SingletonFindableMonobehavior<InteractionSystem>.Instance;
                return interaction && interaction.specialInteractMode == InteractionSystem.SpecialInteractMode.Cleaning;
            }
        }

        private void Update()
        {
            // The day's end hides the button until the next day has begun.
            _hidden &= SingletonFindableMonobehavior<DailyLoopHandler>.Instance.IsTransitioning;
            bool show = !_hidden && (allowDirtSpawn == null || allowDirtSpawn.Value);
            if (panel && panel.activeSelf != show)
            {
                panel.SetActive(show);
            }
            if (activeIndicator && activeIndicator.activeSelf != IsCleaning)
            {
                activeIndicator.SetActive(IsCleaning);
            }
            if (cleanedTodayTMP && dirtCleanedToday != null)
            {
                cleanedTodayTMP.text = dirtCleanedToday.Value.ToString();
            }
        }

        /// <summary>
        /// The button: switches the interaction system into cleaning mode and back.
        /// </summary>
        public void ToggleCleaning()
        {
            SingletonFindableMonobehavior<InteractionSystem>.Instance.SwitchInteractionMode(IsCleaning
                ? InteractionSystem.SpecialInteractMode.None : InteractionSystem.SpecialInteractMode.Cleaning);
        }

        /// <summary>
        /// Hides (true) or shows again (false) the cleaning button; hiding it leaves cleaning mode.
        /// </summary>
        public void HideUI(bool hide)
        {
            _hidden = hide;
            if (hide && IsCleaning)
            {
                SingletonFindableMonobehavior<InteractionSystem>.Instance.SwitchInteractionMode(InteractionSystem.SpecialInteractMode.None);
            }
            if (panel)
            {
                panel.SetActive(!hide && (allowDirtSpawn == null || allowDirtSpawn.Value));
            }
        }
    }
}
