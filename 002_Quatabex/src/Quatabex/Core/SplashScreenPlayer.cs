/*
 * Plays the intro splash logos once per session, then hands over to the main menu. Start collects
 * the child Images as logos, hides them and runs PlaySplashSequence, which fades each logo in with
 * a bounce, holds it, fades it out, and finally fades canvasFadeImage before enabling
 * MainMenuCanvas and the background scroller's press-any screen. Input on anyInput calls Skip,
 * which shortens the current logo's hold and fade-out. The static splashPlayed flag makes later
 * Starts go straight to the menu.
 */
using DG.Tweening;
using FMODUnity;
using Quatabex.UI;
using Quatabex.Utility;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

namespace Quatabex.Core
{
    public class SplashScreenPlayer : MonoBehaviour
    {
        [SerializeField] private float initialDelay = 0.5f;
        [SerializeField] private float fadeInDuration = 1f;
        [SerializeField] private float visibleDuration = 1.5f;
        [SerializeField] private float fadeOutDuration = 1f;
        [SerializeField] private float delayBetweenLogos = 0.2f;
        [SerializeField] private float canvasFadeDuration = 1f;

        [SerializeField] private bool activeInEditor;

        [SerializeField] private StudioEventEmitter soundEmitter;
        [SerializeField] private Image canvasFadeImage; 
        [SerializeField] private GameObject MainMenuCanvas;
        [SerializeField] private BackgroundScroller introManager;
        
        private PlayerInputActions _inputActions;
        [SerializeField] InputActionReference anyInput;
        private List<Image> logos = new();
        private bool skipRequested = false;
        /// <summary>
        /// Static, so it lasts across scene loads in the session; set in Start before the sequence
        /// runs, so a splash cut short still counts as played.
        /// </summary>
        static bool splashPlayed = false;

        private void Start()
        {


            // Does the same menu handoff as the end of PlaySplashSequence, without the logos.
            if(splashPlayed)
            {                 
                MainMenuCanvas.SetActive(true);
                introManager.pressAnyScreenActive = true;
                introManager.FadeInUI(false);
                gameObject.SetActive(false);
                return; 
            }

            _inputActions = new PlayerInputActions();
            _inputActions.Enable();

            anyInput.action.Enable();
            anyInput.action.performed += PressedAnyKey;
            splashPlayed = true;

            // Only direct children that have an Image count as logos, and they play in hierarchy
            // order.
            foreach (Transform child in transform)
            {
                var image = child.GetComponent<Image>();
                if (image != null)
                {
                    logos.Add(image);
                }
            }
            
            // Reset all logos to transparent
            foreach (var logo in logos)
            {
                Color color = logo.color;
                color.a = 0f;
                logo.color = color;
                logo.gameObject.SetActive(false);
            }

            SingletonFindableMonobehavior<InteractionGlyphs>.Instance.Hide();
            StartCoroutine(PlaySplashSequence());
        }
        
        public void Skip()
        {
            skipRequested = true;
        }
        
        private IEnumerator PlaySplashSequence()
        {
            yield return SingletonFindableMonobehavior<TransitionManager>.Instance.inLevelTransition = true;
            yield return SingletonFindableMonobehavior<TransitionManager>.Instance.FadeOverlayTransition();
            yield return new WaitForSeconds(initialDelay);
                 
            foreach (var logo in logos)
            {
                // Reset for each logo, so a skip press cuts short only the logo on screen at the
                // time.
                skipRequested = false;
                
                logo.gameObject.SetActive(true);
                // Starting at 0.8 scale and alpha 0 gives the fade-in sequence values to tween
                // from.
                logo.transform.localScale = Vector3.one * 0.8f;
                Color color = logo.color;
                color.a = 0f;
                logo.color = color;

                if (soundEmitter) soundEmitter.Play();

                // Fade in and scale
                var fadeInSeq = DOTween.Sequence();
                fadeInSeq.Join(logo.DOFade(1f, fadeInDuration).SetEase(Ease.OutQuad));
                fadeInSeq.Join(logo.transform.DOScale(1f, fadeInDuration).SetEase(Ease.OutBounce));

                // A press during the fade-in still counts: skipRequested stays set and ends the
                // hold at once.
                yield return fadeInSeq.WaitForCompletion();

                // Wait visible duration (abort early if skip)
                float timer = 0f;
                while (timer < visibleDuration && !skipRequested)
                {
                    timer += Time.deltaTime;
                    yield return null;
                }

                // Fade out (fast if skipped)
                float fadeOutTime = skipRequested ? 0.1f : fadeOutDuration;
                yield return logo.DOFade(0f, fadeOutTime).SetEase(Ease.InOutQuad).WaitForCompletion();

                logo.gameObject.SetActive(false);

                if (!skipRequested)
                    yield return new WaitForSeconds(delayBetweenLogos);
            }
            
            if (canvasFadeImage != null)
            {
                yield return canvasFadeImage.DOFade(0f, canvasFadeDuration).SetEase(Ease.InOutQuad).WaitForCompletion();
            }
            // Also removed in OnDestroy; removing a handler that is no longer attached has no
            // effect on a C# event.
            anyInput.action.performed -= PressedAnyKey;
            MainMenuCanvas.SetActive(true);
            introManager.pressAnyScreenActive = true;
                introManager.FadeInUI(false);
                gameObject.SetActive(false);
        }

        private void PressedAnyKey(InputAction.CallbackContext context)
        {
            Skip();
        }

        private void OnDestroy()
        {
            // Checks the reference and its action before unsubscribing, so teardown does not throw
            // when either is missing.
            if (anyInput != null && anyInput.action != null)
                anyInput.action.performed -= PressedAnyKey;
        }
    }
}
