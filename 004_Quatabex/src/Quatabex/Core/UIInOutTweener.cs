/*
 * Plays a slide-and-fade entrance on a panel and, when asked, the reverse exit before switching
 * the panel off. Awake captures the shown position once from the target's anchored position, and
 * every animation moves between that position and the same position plus hiddenOffset. Kill stops
 * the tweens running on the target and the canvas group before each new animation. _animatingOut
 * stops a second exit from starting while one is under way, and OnEnable clears that flag.
 */
using DG.Tweening;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Slides and fades a panel in when it is enabled; AnimateOutManual slides and fades it out, then
    /// switches it off.
    /// </summary>
    public class UIInOutTweener : MonoBehaviour
    {
        [Header("References")]
        [SerializeField] private RectTransform target;
        [SerializeField] private CanvasGroup canvasGroup;
        [Tooltip("Switched off once the out animation ends; this object when not set.")]
        [SerializeField] private GameObject objectToDeactivate;

        [Header("Settings")]
        [SerializeField] private Vector2 hiddenOffset = new Vector2(0f, -200f);
        [SerializeField] private float duration = 0.3f;
        [SerializeField] private Ease easeIn = Ease.OutBack;
        [SerializeField] private Ease easeOut = Ease.InBack;
        [SerializeField] private bool animateInOnEnable = true;

        private Vector2 _shownPosition;
        private bool _animatingOut;

        private void Awake()
        {
            // Falls back to this object's own RectTransform. When there is none, only the fade
            // plays.
            if (!target) target = transform as RectTransform;
            if (target) _shownPosition = target.anchoredPosition;
        }

        private void OnEnable()
        {
            _animatingOut = false;
            if (animateInOnEnable) AnimateIn();
        }

        public void AnimateIn()
        {
            Kill();
            if (target)
            {
                target.anchoredPosition = _shownPosition + hiddenOffset;
                // SetUpdate(true) runs the entrance on unscaled time, so it still plays while the
                // game is paused.
                target.DOAnchorPos(_shownPosition, duration).SetEase(easeIn).SetUpdate(true);
            }
            if (canvasGroup)
            {
                canvasGroup.alpha = 0f;
                canvasGroup.DOFade(1f, duration).SetEase(easeIn).SetUpdate(true);
            }
        }

        /// <summary>Animates out, on unscaled time when ignoreTimeScale (menus over a paused game), then switches off.</summary>
        public void AnimateOutManual(bool ignoreTimeScale)
        {
            if (_animatingOut) return;
            var toDeactivate = objectToDeactivate ? objectToDeactivate : gameObject;
            // An inactive panel or a duration of zero or less skips the animation and switches off
            // at once.
            if (!isActiveAndEnabled || duration <= 0f)
            {
                toDeactivate.SetActive(false);
                return;
            }

            _animatingOut = true;
            Kill();
            Tween last = null;
            if (target) last = target.DOAnchorPos(_shownPosition + hiddenOffset, duration).SetEase(easeOut).SetUpdate(ignoreTimeScale);
            // Both tweens use the same duration, so the last one assigned is enough to detect the
            // end. When both exist, that is the fade.
            if (canvasGroup) last = canvasGroup.DOFade(0f, duration).SetEase(easeOut).SetUpdate(ignoreTimeScale);

            if (last == null)
            {
                _animatingOut = false;
                toDeactivate.SetActive(false);
                return;
            }
            last.OnComplete(() =>
            {
                _animatingOut = false;
                // Returns the panel to its shown position, so a panel later enabled with
                // animateInOnEnable off appears in its normal place and not at the offset.
                if (target) target.anchoredPosition = _shownPosition;
                toDeactivate.SetActive(false);
            });
        }

        private void Kill()
        {
            if (target) target.DOKill();
            if (canvasGroup) canvasGroup.DOKill();
        }
    }
}
