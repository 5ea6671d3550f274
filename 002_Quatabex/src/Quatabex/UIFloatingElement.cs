/*
 * Moves an object back and forth by moveVector in a loop: the OnComplete of each relative tween
 * starts the opposite one. OnEnable resets to the position captured in Awake before starting, and
 * OnDisable kills the running tween, so re-enabling starts again from the same spot.
 */
using DG.Tweening;
using UnityEngine;

namespace Quatabex
{
    public class UIFloatingElement : MonoBehaviour
    {
        [SerializeField] private Vector3 moveVector;
        [SerializeField] private float moveUpTime;
        [SerializeField] private float moveDownTime;
        [SerializeField] private Ease moveUpEase;
        [SerializeField] private Ease moveDownEase;

        private Tween tween;

        private Vector3 startPos; 
        
        private void Awake()
        {
            // Captured once as a world position; because the tweens move relative to the current
            // spot, resetting to it on enable keeps offsets from building up.
            startPos = gameObject.transform.position;
        }
        
        private void OnEnable()
        {
            transform.position = startPos;
            MoveSpriteUp();
        }

        private void OnDisable()
        {
            tween.Kill();
        }

        private void MoveSpriteUp()
        {
            tween = transform.DOBlendableLocalMoveBy(moveVector, moveUpTime)
                .SetEase(moveUpEase)
                .OnComplete(()=>MoveSpriteDown());
        }

        private void MoveSpriteDown()
        {
            tween = transform.DOBlendableLocalMoveBy(-moveVector, moveDownTime)
                .SetEase(moveDownEase)
                .OnComplete(()=>MoveSpriteUp());
        }
    }
}
