/*
 * Each toggle method flips one setting stored elsewhere and then calls Refresh, which rewrites the
 * four labels from those stored values. The settings are the selected Localization locale,
 * PlayerController.isSprintToggle, ScreenShakeUtility.useSceenShake and the slowItemPanel
 * BoolVariable. Refresh also runs on Open and OnEnable, so the labels match settings changed
 * outside the panel. GetOfferedLocales supplies the language choices: either every available
 * locale or the configured codes in their listed order.
 */
using System.Collections.Generic;
using Quatabex.Core;
using ScriptableObjectArchitecture;
using TMPro;
using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.Localization.Settings;

namespace Quatabex.UI
{
    /// <summary>
    /// The settings panel: the language of the game, whether sprinting is held or toggled, screen shake on or off and
    /// slow item tooltips (DescriptionPanel) on or off.
    /// </summary>
    public class SettingsUI : MonoBehaviour
    {
        [Header("References")]
        [SerializeField] private GameObject settingsPanel;
        [SerializeField] private TextMeshProUGUI languageTMP;
        [SerializeField] private TextMeshProUGUI sprintModeTMP;
        [SerializeField] private TextMeshProUGUI screenShakeTMP;
        [SerializeField] private TextMeshProUGUI slowItemPanelTMP;
        [SerializeField] private BoolVariable slowItemPanel;

        [Header("Settings")]
        [Tooltip("Locale codes offered, in order. Empty: every available locale.")]
        [SerializeField] private List<string> languageCodes = new List<string>();
        [SerializeField] private LocalizedString sprintHoldRef;
        [SerializeField] private LocalizedString sprintToggleRef;
        [SerializeField] private LocalizedString onRef;
        [SerializeField] private LocalizedString offRef;

        [Header("Runtime Only")]
        public bool isOpen;

        public void Open()
        {
            isOpen = true;
            if (settingsPanel) settingsPanel.SetActive(true);
            Refresh();
        }

        private void OnEnable() => Refresh();

        public void Close()
        {
            isOpen = false;
            if (settingsPanel) settingsPanel.SetActive(false);
        }

        /// <summary>Selects the next language of the list (wrapping around).</summary>
        public void NextLanguage()
        {
            List<Locale> locales = GetOfferedLocales();
            if (locales.Count == 0)
            {
                return;
            }

            // IndexOf gives -1 when the current locale is not offered, so (index + 1) becomes 0
            // and the first locale is picked. With 3 locales and the current one at index 2, (2 +
            // 1) % 3 = 0 wraps back to the first.
            int index = locales.IndexOf(LocalizationSettings.SelectedLocale);
            LocalizationSettings.SelectedLocale = locales[(index + 1) % locales.Count];
            Refresh();
        }

        public void ToggleSprintMode()
        {
            // This is a static field, so the change is not tied to any one PlayerController
            // instance.
            PlayerController.isSprintToggle = !PlayerController.isSprintToggle;
            Refresh();
        }

        public void ToggleScreenShake()
        {
            ScreenShakeUtility.useSceenShake = !ScreenShakeUtility.useSceenShake;
            Refresh();
        }

        public void ToggleSlowItemPanel()
        {
            slowItemPanel.Value = !slowItemPanel.Value;
            Refresh();
        }

        private List<Locale> GetOfferedLocales()
        {
            var locales = new List<Locale>();
            if (languageCodes.Count == 0)
            {
                locales.AddRange(LocalizationSettings.AvailableLocales.Locales);
                return locales;
            }

            foreach (string code in languageCodes)
            {
                Locale locale = LocalizationSettings.AvailableLocales.GetLocale(code);
                // Unity's overloaded bool treats a missing locale as false, which leads into
                // creating and adding it.
                if (!locale)
                {
                    locale = Locale.CreateLocale(code);
                    LocalizationSettings.AddLocale(locale);
                }
                locales.Add(locale);
            }
            return locales;
        }

        private void Refresh()
        {
            if (languageTMP)
            {
                languageTMP.text = LocalizationSettings.SelectedLocale.ToString();
            }

            if (sprintModeTMP)
            {
                sprintModeTMP.text = PlayerController.isSprintToggle
                    ? sprintToggleRef.GetLocalizedString()
                    : sprintHoldRef.GetLocalizedString();
            }

            if (screenShakeTMP)
            {
                // The same on and off strings serve both the screen shake label and the slow item
                // panel label.
                screenShakeTMP.text = (ScreenShakeUtility.useSceenShake ? onRef : offRef).GetLocalizedString();
            }

            if (slowItemPanelTMP)
            {
                slowItemPanelTMP.text = (slowItemPanel.Value ? onRef : offRef).GetLocalizedString();
            }
        }
    }
}
