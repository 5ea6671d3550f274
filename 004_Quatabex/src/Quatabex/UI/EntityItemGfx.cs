/*
 * Shows one item stack on this object's sprite renderer, quantity text and animator, or clears all
 * three when there is no stack. UpdateGfx does the drawing, and the two trigger methods play
 * pick-up and place animations on whatever controller the last stack installed. Awake must run
 * before UpdateGfx, because it caches the SpriteRenderer that UpdateGfx writes to.
 */
using Quatabex.Core;
using TMPro;
using UnityEngine;

namespace Quatabex.UI
{
    public class EntityItemGfx : MonoBehaviour
    {
        /// <summary>
        /// Trigger names are hashed once so each SetTrigger call skips a string lookup.
        /// </summary>
        private static readonly int AnimatorPropPickedUp = Animator.StringToHash("PickedUp");
        private static readonly int AnimatorPropPlaced = Animator.StringToHash("Placed");
        
        public TextMeshPro textMeshPro;

        [SerializeField] private Animator animator;

        private SpriteRenderer _spriteRenderer;

        private void Awake()
        {
            // This expects a SpriteRenderer on the same GameObject; without one, UpdateGfx throws
            // when it sets the sprite.
            _spriteRenderer = GetComponent<SpriteRenderer>();
        }

        public void EntityItemPickedUpGfx()
        {
            animator.SetTrigger(AnimatorPropPickedUp);
        }

        public void EntityItemPlacedOnTopGfx()
        {
            animator.SetTrigger(AnimatorPropPlaced);
        }

        public void UpdateGfx(ItemStack itemStack)
        {
            if (itemStack is not null)
            {
                _spriteRenderer.sprite = itemStack.Item.sprite;
                _spriteRenderer.enabled = true;
                textMeshPro.text = itemStack.QuantityTextDisplay;
                
                
                // The controller is swapped only when the item has one, so a null never overwrites
                // it; the next line then switches the animator off for such items.
                if (itemStack.Item.animator != null)
                {
                    animator.runtimeAnimatorController = itemStack.Item.animator;
                }
                
                //only enable the animator if it is used on the item
                animator.enabled = (itemStack.Item.animator != null);
            }
            else
            {
                // A null stack removes the controller, sprite and text, so nothing from the
                // previous item stays visible.
                animator.runtimeAnimatorController = null;
                animator.enabled = false;
                _spriteRenderer.sprite = null;
                _spriteRenderer.enabled = false;
                textMeshPro.text = "";
            }
        }
    }
}
