/*
 * A ClickButton that keeps an on state on top of its normal look. SetOn stores the state and shows
 * the indicator. Whenever the base would draw its normal look, the overridden Normal draws the
 * selected sprite or colour instead, as long as the button is on and active. Disable with a reason
 * shows a reason text, and Enable clears it again.
 */
using Quatabex.Core;
using TMPro;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// A button of a ToggleGroup: shows whether it is the chosen one, and when disabled can say why
    /// (e.g. "not available at night").
    /// </summary>
    public class ToggleButton : ClickButton
    {
        [Header("Toggle")]
        [SerializeField] private GameObject onIndicator;
        [SerializeField] private TextMeshProUGUI disabledReasonTmp;

        private bool _isOn;

        public void SetOn(bool isOn)
        {
            _isOn = isOn;
            if (onIndicator) onIndicator.SetActive(isOn);
            // An inactive button keeps its disabled look; the stored state is restored when Enable
            // runs.
            if (!active) return;
            // Turning off leaves the highlight alone while the NavigationManager has this button
            // as its current element, so focus stays visible.
            if (isOn) ShowOn();
            else if (!NavigationManager.Instance || !NavigationManager.Instance.IsCurrentElement(this)) base.Normal();
        }

        public override void Normal()
        {
            if (_isOn && active) ShowOn();
            else base.Normal();
        }

        public void Disable(string reason)
        {
            Disable();
            if (!disabledReasonTmp) return;
            disabledReasonTmp.text = reason ?? string.Empty;
            disabledReasonTmp.gameObject.SetActive(!string.IsNullOrEmpty(reason));
        }

        /// <summary>
        /// This hides ClickButton.Enable rather than overriding it, so a call through a ClickButton
        /// reference runs only the base method.
        /// </summary>
        public new void Enable()
        {
            base.Enable();
            if (disabledReasonTmp)
            {
                disabledReasonTmp.text = string.Empty;
                disabledReasonTmp.gameObject.SetActive(false);
            }
            if (_isOn) ShowOn();
        }

        private void ShowOn()
        {
            // Button types other than Sprites and Color get no on look.
            switch (buttonType)
            {
                case ButtonType.Sprites:
                    if (background && selectedSprite) background.sprite = selectedSprite;
                    break;
                case ButtonType.Color:
                    if (background) background.color = selectedColor;
                    break;
            }
        }
    }
}
