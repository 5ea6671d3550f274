/*
 * Fades a sprite in and bobs it vertically while the player is within triggerDistance of
 * triggerOrigin, then fades it out and snaps it back when the player leaves. Update polls this
 * distance every frame instead of using physics triggers. It also watches
 * PlayerController.canMove: while movement is locked the sprite is hidden almost at once, and
 * tweening restarts when movement returns. Each tween is killed before it is replaced and on
 * destroy, so an old tween does not keep driving the same property.
 */
using DG.Tweening;
using Quatabex.Core;
using UnityEngine;

namespace Quatabex
{
    public class FadeInProximity : MonoBehaviour
    {
        private SpriteRenderer spriteRenderer;
        [SerializeField] private Color hiddenColor;
        [SerializeField] private Color shownColor;
        [SerializeField] private float showSpeed = 1;
        [SerializeField] private float hideSpeed = 1;
        private bool playerInsideTrigger;
        [SerializeField] private Transform targetPosition;
        private Vector3 startPosition;
        private Tween moveTween;
        private Tween colorTween;
        public float moveDuration = 2;
        public Ease easeType = Ease.InOutCubic;
        private bool wasInCutscene;

        [SerializeField] private Transform triggerOrigin;
        [SerializeField] private float triggerDistance = 3;

        private Transform _player;
        private float _dist = 100;
        private void Start()
        {
            spriteRenderer = GetComponent<SpriteRenderer>();
            startPosition = transform.position;
            // Each yoyo leg lasts a third of the configured time, so 2 becomes about 0.67 seconds.
            moveDuration /= 3f;
            spriteRenderer.color = hiddenColor;
            _player = PlayerController.Instance.transform;
        }

        private void TriggerEnter()
        {
            if (playerInsideTrigger) return;
            playerInsideTrigger = true;
            if (PlayerController.Instance.canMove)
                StartTweening();
        }

        private void TriggerExit()
        {
            StopTweening();
            playerInsideTrigger = false;
        }

        private void Update()
        {
            _dist = Vector3.Distance(triggerOrigin.position, _player.position);
            // A distance exactly equal to triggerDistance neither enters nor exits, so the current
            // state stays as it is.
            if (_dist < triggerDistance && !playerInsideTrigger)
                TriggerEnter();
            else if (_dist > triggerDistance && playerInsideTrigger)
                TriggerExit();

            if (!playerInsideTrigger) return;
            bool inCutscene = !PlayerController.Instance.canMove;
            if (inCutscene && !wasInCutscene)
                StopTweening(true);
            else if (!inCutscene && wasInCutscene)
                StartTweening();
            wasInCutscene = inCutscene;
        }

        private void StartTweening()
        {
            colorTween?.Kill();
            // SetUpdate(true) makes these tweens ignore Time.timeScale, so they keep running while
            // the game is paused.
            colorTween = spriteRenderer.DOColor(shownColor, showSpeed).SetUpdate(true);
            moveTween?.Kill();
            // Loops of -1 with Yoyo bounce between the current y and the target's y until the
            // tween is killed.
            moveTween = transform.DOMoveY(targetPosition.position.y, moveDuration).SetEase(easeType).SetLoops(-1, LoopType.Yoyo).SetUpdate(true);
        }

        private void StopTweening(bool instantFade = false)
        {
            colorTween?.Kill();
            var fadeSpeed = instantFade ? .01f : hideSpeed;
            colorTween = spriteRenderer.DOColor(hiddenColor, fadeSpeed).SetUpdate(true);
            moveTween?.Kill();
            // Snapping back to startPosition removes any partial bob, because the move tween is
            // killed rather than reversed.
            transform.position = startPosition;
        }

        private void OnDestroy()
        {
            moveTween?.Kill();
            colorTween?.Kill();
        }

        void OnDrawGizmosSelected()
        {
            Gizmos.color = Color.gray;
            Gizmos.DrawWireSphere(triggerOrigin.position, triggerDistance);
        }
    }
}
