/*
 * A UI button that takes both mouse pointer events and gamepad navigation, as a NavigationElement.
 * Its look is set by buttonType: a sprite swap on background, a background tint, or a tint of
 * textMeshPro. Clicks and navigation presses go through Interact, which plays the emitter, runs a
 * short click flash coroutine and invokes OnClick. The inherited active and altState flags gate
 * everything: inactive buttons ignore interaction, and altState buttons skip clicks and look
 * changes but can still forward hover events. cursorIsOverBtn is shared by the pointer handlers,
 * the flash coroutine and Enable to choose between the highlighted and normal look.
 */
using System.Collections;
using FMODUnity;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Quatabex.Core
{
    public class ClickButton : NavigationElement, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
    {
        [Header("Settings")]
        public ButtonType buttonType;
        public Sprite normalSprite;
        public Sprite highlightedSprite;
        public Sprite selectedSprite;
        public Sprite disabledSprite;
        [SerializeField] private TMPro.TextMeshProUGUI textMeshPro;
        public Image background;
        /// <summary>
        /// Used only by Sprites buttons that have no disabledSprite. Disable drops background alpha
        /// to 0.3, and Enable sets it back to 1.
        /// </summary>
        [SerializeField] private bool useAlphaForDisable;
        public StudioEventEmitter studioEventEmitter;
        public Color normalColor = Color.white;
        public Color highlightedColor = Color.grey;
        public Color selectedColor = Color.black;
        /// <summary>
        /// The disabled tint for Color and Text buttons. The default keeps white at alpha 0.25.
        /// </summary>
        public Color disabledColor = new Color(1, 1, 1, 0.25f);
        public UnityEvent OnClick;
        
        public UnityEvent OnHoverEnter;
        public UnityEvent OnHoverExit;
        [SerializeField] private float buttonClickDuration = 0.25f;
        
        private Coroutine animationCorutine;
        
        /// <summary>
        /// Built once in Awake from buttonClickDuration and reused for every click flash, so
        /// changing the duration after Awake has no effect.
        /// </summary>
        private WaitForSecondsRealtime animationWait;
        /// <summary>
        /// Set and cleared by the pointer handlers. The click flash and Enable read it to pick the
        /// highlighted look over the normal one.
        /// </summary>
        private bool cursorIsOverBtn;

        public enum ButtonType
        {
            Sprites,
            Color,
            Animation,
            Text
        }

        private void Awake()
        {
            animationWait = new WaitForSecondsRealtime(buttonClickDuration);
        }

        private void OnEnable()
        {
            // These fallbacks use the Image and text component on this same GameObject when none
            // is assigned in the inspector.
            if (background == null)
            {
                background = GetComponent<Image>();
            }

            if (textMeshPro == null)
            {
                textMeshPro = GetComponent<TMPro.TextMeshProUGUI>();
            }

            // An inactive button gets its disabled look on every enable and skips the reset below.
            if (!active)
            {
                Disable();
                return;
            }
            
            // The look is reset to normal unless this button holds navigation focus. This clears a
            // hover or flash look left over from before the object was hidden.
            if (!NavigationManager.Instance.IsCurrentElement(this))
            {
                switch (buttonType)
                {
                    case ButtonType.Sprites:
                        background.sprite = normalSprite;
                        break;
                    case ButtonType.Color:
                        background.color = normalColor;
                        break;
                    case ButtonType.Animation:
                        Debug.LogError("ButtonType.Animation not implemented");
                        break;
                    case ButtonType.Text:
                        textMeshPro.color = normalColor;
                        break;
                }
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            Interact();
        }

        /// <summary>
        /// The click flash shows the normal look for animationWait, a realtime wait that keeps
        /// running while Time.timeScale is 0. It then restores the highlighted look only if the
        /// cursor is still over the button or the button holds navigation focus. With the default
        /// 0.25 s, clicking a hovered Color button shows normalColor for 0.25 s and then
        /// highlightedColor again.
        /// </summary>
        private IEnumerator ButtonAnimation()
        {
            if (!active)
            {
                Debug.LogError("Animations for disabled buttons are not supported.");
            }
            
            switch (buttonType)
            {
                case ButtonType.Sprites:
                    background.sprite = normalSprite;
                    break;
                case ButtonType.Color:
                    background.color = normalColor;
                    break;
                case ButtonType.Text:
                    textMeshPro.color = normalColor;
                    break;
                
            }

            yield return animationWait;

            if (cursorIsOverBtn || NavigationManager.Instance.IsCurrentElement(this))
            {
                switch (buttonType)
                {
                    case ButtonType.Sprites:
                        background.sprite = highlightedSprite;
                        break;
                    case ButtonType.Color:
                        background.color = highlightedColor;
                        break;
                    case ButtonType.Text:
                        textMeshPro.color = highlightedColor;
                        break;
                }
            }

        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            cursorIsOverBtn = true;

            // With mouse input, altState buttons forward the hover event even when inactive.
            // Inactive buttons stop below after recording the cursor: they don't register with
            // NavigationManager and their look doesn't change.
            if (altState && GamepadManager.Instance.CurType == ActiveInputType.Mouse)
            {
                OnHoverEnter?.Invoke();
            }
            
            if (!active)
            {
                return;
            }
            
            NavigationManager.Instance.SetMousedOverElement(this);

            // The hover look is applied only under mouse input. With other input types the look is
            // left unchanged.
            if (GamepadManager.Instance.CurType == ActiveInputType.Mouse)
            {
                Highlight();
            }
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            cursorIsOverBtn = false;
            
            if (altState && GamepadManager.Instance.CurType == ActiveInputType.Mouse)
            {
                OnHoverExit?.Invoke();
            }
            
            if (!active)
            {
                return;
            }
            
            // This mirrors OnPointerEnter. The moused-over registration is cleared, and the normal
            // look returns only under mouse input.
            NavigationManager.Instance.UnsetMousedOverElement();

            if (GamepadManager.Instance.CurType == ActiveInputType.Mouse)
            {
                Normal();
            }
        }

        /// <summary>
        /// Runs for pointer clicks and as the NavigationElement override. Stopping the previous
        /// coroutine makes rapid clicks restart the flash instead of running two flashes that fight
        /// over the look.
        /// </summary>
        public override void Interact()
        {
            if (!active || altState)
            {
                return;
            }
            
            if (animationCorutine != null)
            {
                StopCoroutine(animationCorutine);
            }

            animationCorutine = StartCoroutine(ButtonAnimation());

            if (studioEventEmitter != null)
            {
                studioEventEmitter.Play();
            }

            // OnClick listeners run in this same call, while the flash is still at its start.
            OnClick.Invoke();
        }

        /// <summary>
        /// Fires OnHoverEnter and then applies the highlighted look. There is no active check here,
        /// so the caller decides whether a disabled button may be highlighted.
        /// </summary>
        public override void Highlight()
        {
            OnHoverEnter?.Invoke();

            switch (buttonType)
            {
                case ButtonType.Sprites:
                    background.sprite = highlightedSprite;
                    break;
                case ButtonType.Color:
                    background.color = highlightedColor;
                    break;
                case ButtonType.Text:
                    textMeshPro.color = highlightedColor;
                    break;
                case ButtonType.Animation:
                    break;
            }
        }

        /// <summary>
        /// The counterpart of Highlight: it fires OnHoverExit and applies the normal look without
        /// checking active.
        /// </summary>
        public override void Normal()
        {
            OnHoverExit?.Invoke();

            switch (buttonType)
            {
                case ButtonType.Sprites:
                    background.sprite = normalSprite;
                    break;
                case ButtonType.Color:
                    background.color = normalColor;
                    break;
                case ButtonType.Text:
                    textMeshPro.color = normalColor;
                    break;
                case ButtonType.Animation:
                    break;
            }
        }

        /// <summary>
        /// active is cleared before the altState check, so altState buttons still become inactive
        /// but keep their current look.
        /// </summary>
        public override void Disable()
        {
            active = false;

            if (altState)
            {
                return;
            }
            
            // For Sprites buttons, disabledSprite takes priority. Without one, the alpha drop
            // applies only if useAlphaForDisable is set; otherwise the look stays as it was.
            if (buttonType == ButtonType.Sprites)
            {
                if (disabledSprite != null)
                {
                    background.sprite = disabledSprite;
                }
                else if (useAlphaForDisable)
                {
                    background.color = new Color(background.color.r, background.color.g, background.color.b, 0.3f);
                }
            }
            else if (buttonType == ButtonType.Text)
            {
                textMeshPro.color = disabledColor;
            }
            else if (buttonType == ButtonType.Color)
            {
                background.color = disabledColor;
            }
        }

        /// <summary>
        /// Restores the highlighted look when the cursor or navigation focus is on the button, and
        /// the normal look otherwise. Text buttons check only navigation focus here.
        /// </summary>
        public void Enable()
        {
            active = true;
            
            if (altState)
            {
                return;
            }

            if (buttonType == ButtonType.Sprites)
            {
                if (cursorIsOverBtn || NavigationManager.Instance.IsCurrentElement(this))
                {
                    background.sprite = highlightedSprite;
                }
                else
                {
                    background.sprite = normalSprite;
                }

                // Undoes the 0.3 alpha that Disable set.
                if (useAlphaForDisable)
                {
                    background.color = new Color(background.color.r, background.color.g, background.color.b, 1f);
                }
            }
            else if (buttonType == ButtonType.Text)
            {
                if (NavigationManager.Instance.IsCurrentElement(this))
                {
                    textMeshPro.color = highlightedColor;
                }
                else
                {
                    textMeshPro.color = normalColor;
                }
            }
            else if (buttonType == ButtonType.Color)
            {
                if (cursorIsOverBtn || NavigationManager.Instance.IsCurrentElement(this))
                {
                    background.color = highlightedColor;
                }
                else
                {
                    background.color = normalColor;
                }
            }
        }
    }
}
