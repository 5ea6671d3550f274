/*
 * Drives one on-screen tutorial prompt key. The key starts collapsed and pops in when EnableKey is
 * called. It reacts once, either to its bound input action or to a direct Press call, and it
 * shrinks away and deactivates itself on DisableKey or DisableKeyQuiet. Every visual step is a
 * DOTween tween chained through OnComplete callbacks, timed in multiples of pressTime and sized by
 * scaleAmount. The key renders through either a SpriteRenderer or a UI Image; where both exist the
 * sprite branch wins. Input is ignored until EnableKey sets isEnabled, and pressed latches so the
 * feedback and sound play once.
 */
using DG.Tweening;
using FMODUnity;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

namespace Quatabex.Core
{
    public class TutorialKey : MonoBehaviour
    {
        /// <summary>
        /// Set by the first Press and not cleared anywhere in this class; WalkingTutorial polls it
        /// to decide when all four direction keys are done.
        /// </summary>
        public bool pressed;
        /// <summary>
        /// Gates only the input callback; Press itself ignores it, so direct calls still work while
        /// the key is disabled.
        /// </summary>
        public bool isEnabled;

        [SerializeField]
        private Color startColor;

        [SerializeField]
        private Color pressColor;

        [SerializeField]
        private float pressTime;

        [SerializeField]
        private Color pressedColor;

        [SerializeField]
        private Color completeColor;

        [SerializeField]
        private Color textStartColor;

        [SerializeField]
        private Color textCompletedColor;

        [SerializeField]
        private GameObject shadowObject;

        [SerializeField]
        private GameObject textCanvasObject;

        [SerializeField]
        private GameObject imageObject;

        /// <summary>
        /// Fractional overshoot for the squash and pop tweens: 0.25 gives scales of 0.75 and 1.25,
        /// or a rect size of 1.25 times startSize.
        /// </summary>
        [SerializeField]
        private float scaleAmount;

        [SerializeField]
        private Ease easeIn;

        [SerializeField]
        private Ease easeOut;

        private SpriteRenderer _sr;
        private RectTransform rectTransform;
        /// <summary>
        /// Size the RectTransform had in the scene, captured in Awake before it is collapsed to
        /// zero; EnableKey grows the rect back to this size.
        /// </summary>
        private Vector2 startSize;

        [SerializeField]
        private TextMeshProUGUI _tmp;
        private Image _img;

        [SerializeField]
        private GamepadButtonStyle xboxStyle;

        [SerializeField]
        private GamepadButtonStyle playStyle;

        [SerializeField]
        private GamepadButtonStyle play5Style;

        [SerializeField]
        private GamepadButtonStyle switchStyle;

        public InputActionReference keyReference;

        [Header("FMOD")]
        [SerializeField] private EventReference completedSound;

        private void Awake()
        {
            _sr = GetComponent<SpriteRenderer>();
            _img = GetComponent<Image>();
            rectTransform =  GetComponent<RectTransform>();
            // The size must be read before the next line zeroes it; otherwise startSize would be
            // zero and the image could never grow back.
            if(rectTransform != null) startSize = rectTransform.sizeDelta;
            if(rectTransform != null) rectTransform.sizeDelta = new Vector2(0,0);
            // Starts the sprite at zero scale so it is invisible until EnableKey's pop tween
            // scales it up.
            if(_sr != null) _sr.transform.localScale = new Vector3(0, 0, 1);
            if(imageObject != null) imageObject.SetActive(false);
            ChangeGlyphConsole();

        }

        /// <summary>
        /// Swaps the Image sprite to the icon of the detected gamepad family; with no gamepad, the
        /// sprite set in the scene is kept.
        /// </summary>
        private void ChangeGlyphConsole()
        {
            // Exits if any of the four style references tests false, so a partly configured key
            // keeps its scene sprite.
            if (xboxStyle == false || playStyle == false || play5Style == false || switchStyle == false) { return; }
            
            switch(SingletonFindableMonobehavior<GamepadManager>.Instance.CurType)
            {
                case GamepadManager.GamepadType.None:
                    break;
                case GamepadManager.GamepadType.Xbox:
                    _img.sprite = xboxStyle.icon;
                    break;
                case GamepadManager.GamepadType.Playstation:
                    _img.sprite = play5Style.icon;
                    break;
                case GamepadManager.GamepadType.Switch:
                    _img.sprite = switchStyle.icon;
                    break;
            }
        }

        /// <summary>
        /// Subscribes only while the component is enabled, and OnDisable removes the same handler,
        /// so the deactivation at the end of DisableKey also stops input callbacks.
        /// </summary>
        private void OnEnable()
        {
            if (keyReference != null){
                keyReference.ToInputAction().Enable();
                keyReference.ToInputAction().performed += KeyFunction;
            }
            
        }
        
        private void OnDisable()
        {
            if (keyReference != null){
                keyReference.ToInputAction().Disable();
                keyReference.ToInputAction().performed -= KeyFunction;
            }
        }

        /// <summary>
        /// Runs for every performed event of the bound action, but does nothing before EnableKey or
        /// after DisableKey or DisableKeyQuiet clear isEnabled.
        /// </summary>
        private void KeyFunction(InputAction.CallbackContext obj)
        {
            if (!isEnabled) return;
            Press();
        }

        /// <summary>
        /// The early return on pressed makes repeat calls harmless, which WalkingTutorial relies on
        /// because it calls Press every frame the stick points that way.
        /// </summary>
        public void Press()
        {
            if(pressed) { return; }
            pressed = true;
            RuntimeManager.PlayOneShot(completedSound);
            if (_tmp != null)
            {
                // The text fades toward textStartColor over 2 × pressTime, then to
                // textCompletedColor over pressTime, so with pressTime 0.125 it settles after
                // 0.375 s.
                _tmp.DOColor(textStartColor, pressTime * 2).OnComplete(() =>
                {
                    _tmp.DOColor(textCompletedColor, pressTime).SetEase(easeIn);
                });
            }
            if (_sr != null)
            {
                _sr.DOColor(pressColor, pressTime * 2).OnComplete(() =>
                {
                    _sr.DOColor(pressedColor, pressTime);
                });
                // Squash, overshoot, settle: with scaleAmount 0.25 the x and y scale go to 0.75,
                // then 1.25, then back to 1, each leg lasting pressTime, while z stays 1.
                gameObject.transform.DOScale(new Vector3(1 - scaleAmount, 1 - scaleAmount, 1), pressTime).SetEase(easeIn).OnComplete(() =>
                {
                    gameObject.transform.DOScale(new Vector3(1 + scaleAmount, 1 + scaleAmount, 1), pressTime).SetEase(easeOut).OnComplete(() =>
                    {
                        gameObject.transform.DOScale(new Vector3(1, 1, 1), pressTime).SetEase(easeIn);
                    });
                });
            }
            else if(_img != null)
            {
                _img.DOColor(pressColor, pressTime * 2).OnComplete(() =>
                {
                    _img.DOColor(pressedColor, pressTime);
                });
            }
        }

        /// <summary>
        /// Passing quiet skips only the pop tween; every activation step still runs.
        /// </summary>
        public void EnableKey(bool quiet = false)
        {
            isEnabled = true;
            
            // Activating the object also triggers OnEnable, which subscribes the input handler if
            // the object was inactive.
            gameObject.SetActive(true);

            if (shadowObject != null) shadowObject.SetActive(true);

            
            if (textCanvasObject != null) textCanvasObject.SetActive(true);
            if (keyReference != null) keyReference.action.Enable();

            if(imageObject != null) imageObject.SetActive(true);

            if (_sr != null)
            {
                gameObject.SetActive(true);
                _sr.enabled = true;
                if (!quiet)
                {
                    gameObject.transform.DOScale(new Vector3(1 + scaleAmount, 1 + scaleAmount, 1), pressTime).SetEase(easeIn).OnComplete(() =>
                    {
                        gameObject.transform.DOScale(new Vector3(1, 1, 1), pressTime).SetEase(easeOut);
                    });
                }
            }
            else if (_img != null)
            {
                _img.enabled = true;
                if (!quiet)
                {
                    // Grows from the zero size set in Awake to startSize × (1 + scaleAmount), then
                    // eases back to startSize; for a 100×100 rect with scaleAmount 0.25, that is
                    // 125×125 and then 100×100.
                    rectTransform.DOSizeDelta(startSize * (1 + scaleAmount), pressTime).SetEase(easeIn).OnComplete(() =>
                    {
                        rectTransform.DOSizeDelta(startSize, pressTime).SetEase(easeOut);
                    });
                }
            }
        }

        /// <summary>
        /// Clears isEnabled at once, plays press-style colour feedback, then collapses the key and
        /// deactivates its GameObject when the last tween finishes.
        /// </summary>
        public void DisableKey()
        {
            isEnabled = false;
            if (_tmp != null)
            {
                _tmp.DOColor(textStartColor, pressTime * 2).OnComplete(() =>
                {
                    _tmp.DOColor(textCompletedColor, pressTime).SetEase(easeIn);
                });
            }
            if (_sr != null)
            {
                _sr.DOColor(pressColor, pressTime * 2).OnComplete(() =>
                {
                    _sr.DOColor(pressedColor, pressTime);
                });
                // On the sprite path the scale goes to 0.75, then 1.25, then 0, over pressTime,
                // pressTime and 2 × pressTime, so with pressTime 0.125 the object deactivates 0.5
                // s after the call.
                gameObject.transform.DOScale(new Vector3(1 - scaleAmount, 1 - scaleAmount, 1), pressTime).SetEase(easeIn).OnComplete(() =>
                {
                    gameObject.transform.DOScale(new Vector3(1 + scaleAmount, 1 + scaleAmount, 1), pressTime).SetEase(easeOut).OnComplete(() =>
                    {
                        gameObject.transform.DOScale(new Vector3(0, 0, 1), pressTime * 2).SetEase(easeIn).OnComplete(() =>
                        {
                            gameObject.SetActive(false);
                        });
                    });
                });
            }
            else if (_img != null)
            {
                _img.enabled = false;
                _img.DOColor(pressColor, pressTime * 2).OnComplete(() =>
                {
                    _img.DOColor(pressedColor, pressTime);
                });
                // Shrinks the rect to zero over pressTime, and the GameObject is deactivated once
                // that finishes.
                rectTransform.DOSizeDelta(startSize * 0, pressTime).SetEase(easeIn).OnComplete(() =>
                {
                    gameObject.SetActive(false);
                });
            }
            // These two steps run immediately, not after the tweens, so the child image vanishes
            // and the action stops while the key is still animating out.
            if (imageObject != null) imageObject.SetActive(false);

            if (keyReference != null) keyReference.action.Disable();
        }

        /// <summary>
        /// Hides the key without press feedback: only the text colour change, the shrink and the
        /// deactivation remain.
        /// </summary>
        public void DisableKeyQuiet()
        {
            isEnabled = false;
            if (_tmp != null)
            {
                _tmp.DOColor(textCompletedColor, pressTime).SetEase(easeIn);
            }
            if (_sr != null)
            {
                
                gameObject.transform.DOScale(new Vector3(0, 0, 1), pressTime).SetEase(easeIn).OnComplete(() =>
                {
                    gameObject.SetActive(false);
                });
            }
            else if (_img != null)
            {
                // The image path shrinks over 2 × pressTime, while the sprite path above takes
                // pressTime.
                rectTransform.DOSizeDelta(startSize * 0, pressTime * 2).SetEase(easeIn).OnComplete(() =>
                {
                    gameObject.SetActive(false);
                });
            }

            if (keyReference != null) keyReference.action.Disable();
        }
    }
}
