using ScriptableObjectArchitecture;
using Quatabex.Core;
using Quatabex.Utility;
using TMPro;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// The cleaning button of the HUD, shown once dirt can appear: it switches the interaction system into and out
    /// of cleaning mode and shows how much dirt was cleaned today.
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
        /// Enters cleaning mode, or leaves it when already cleaning.
        /// </summary>
        public void ToggleCleaningMode()
        {
            var interaction = SingletonFindableMonobehavior<InteractionSystem>.Instance;
            if (!interaction || _hidden)
            {
                return;
            }
            interaction.SwitchInteractionMode(IsCleaning
                ? InteractionSystem.SpecialInteractMode.None
                : InteractionSystem.SpecialInteractMode.Cleaning);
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
