using System.Collections;
using DG.Tweening;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// The black overlay over the whole screen, faded out (to black) and in (back to the game) around level
    /// switches, sleep and the boot. inLevelTransition tells the player controller to stay put meanwhile.
    /// </summary>
    public class TransitionManager : SingletonFindableMonobehavior<TransitionManager>
    {
        [Header("References")]
        [Tooltip("The full screen black overlay.")]
        [SerializeField] private CanvasGroup fadeCanvasGroup;

        [Header("Settings")]
        [Tooltip("Opacity of the overlay when the game starts.")]
        [SerializeField, Range(0f, 1f)] private float startAlpha;
        [Tooltip("Duration of the overlay fading away at the start of the game.")]
        [SerializeField] private float overlayFadeDuration = 1f;
        [SerializeField] private Ease overlayFadeEase = Ease.InOutQuad;

        [Header("Runtime Only")]
        public bool inLevelTransition;

        private Tween _fadeTween;

        public bool IsFading => _fadeTween != null && _fadeTween.active;
        public bool IsTransitioning => inLevelTransition || IsFading;

        protected override void Awake()
        {
            base.Awake();
            if (fadeCanvasGroup)
            {
                SetOverlayAlpha(startAlpha);
            }
        }

        /// <summary>
        /// Fades the screen to black (<see cref="FadeType.Out"/>) or from black back to the game
        /// (<see cref="FadeType.In"/>). Yield on it to wait for the end of the fade.
        /// </summary>
        public IEnumerator DoFade(FadeType fadeType, float duration, bool ignoreTimeScale, Ease ease)
        {
            float target = fadeType == FadeType.Out ? 1f : 0f;
            _fadeTween?.Kill();
            _fadeTween = null;

            if (!fadeCanvasGroup)
            {
                yield break;
            }

            if (duration <= 0f)
            {
                SetOverlayAlpha(target);
                yield break;
            }

            // The overlay blocks the UI beneath as soon as it starts covering it
            fadeCanvasGroup.blocksRaycasts = true;
            var tween = fadeCanvasGroup.DOFade(target, duration).SetEase(ease).SetUpdate(ignoreTimeScale);
            _fadeTween = tween;
            yield return tween.WaitForCompletion();

            // A newer fade took over: leave the overlay to it
            if (_fadeTween != tween)
            {
                yield break;
            }

            _fadeTween = null;
            SetOverlayAlpha(target);
        }

        /// <summary>
        /// Shows the overlay at full black and fades it away: the picture coming up at the start of the game.
        /// Ends the level transition when done.
        /// </summary>
        public IEnumerator FadeOverlayTransition()
        {
            SetOverlayAlpha(1f);
            yield return DoFade(FadeType.In, overlayFadeDuration, true, overlayFadeEase);
            inLevelTransition = false;
        }

        private void SetOverlayAlpha(float alpha)
        {
            fadeCanvasGroup.alpha = alpha;
            fadeCanvasGroup.blocksRaycasts = alpha > 0f;
        }
    }
}
