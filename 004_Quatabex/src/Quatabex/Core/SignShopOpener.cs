/*
 * Handles the player using the door sign. While the shop is closed, it checks the opening hours.
 * It then either posts a too-early or closed-for-today message with a fail sound, or asks the shop
 * to open. The side the sign shows is kept in _isOpen and copied to the sprite and animator by
 * ApplySign, which runs at Start and on each real flip.
 */
using FMODUnity;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.Localization;

namespace Quatabex.Core
{
    /// <summary>
    /// The sign on the shop door. Using it asks the shop to open when its opening hours allow; the shop flips it
    /// to show whether it is open.
    /// </summary>
    public class SignShopOpener : CommonInteractable
    {
        /// <summary>
        /// Hashed once, so each ApplySign call sets the animator parameter without hashing the name
        /// again.
        /// </summary>
        private static readonly int AnimPropOpen = Animator.StringToHash("Open");

        [Header("References")]
        [SerializeField] private SpriteRenderer signRenderer;
        [SerializeField] private Sprite openSprite;
        [SerializeField] private Sprite closedSprite;
        [SerializeField] private Animator animator;

        [Header("Audio")]
        [SerializeField] private EventReference flipSoundER;
        [SerializeField] private EventReference failSoundER;

        [Header("Messages")]
        [SerializeField] private LocalizedString tooEarlyRef;
        [SerializeField] private LocalizedString tooEarlyBodyRef;
        [SerializeField] private LocalizedString closedForTodayRef;
        [SerializeField] private LocalizedString closedForTodayBodyRef;

        /// <summary>
        /// Starts false, so the sign shows its closed side until it is first flipped.
        /// </summary>
        private bool _isOpen;

        public bool IsOpen => _isOpen;

        private void Start()
        {
            ApplySign();
        }

        public override InteractionResult OnInteracted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            var shop = Shop.Instance;
            // Pass rather than Fail while the shop is Open or IsClosing, or when there is no shop,
            // so the sign does nothing and plays no sound then.
            if (!shop || shop.ShopStatus != ShopStatus.Closed)
            {
                return InteractionResult.Pass;
            }

            // The closing time this check gives out is not needed here, only whether now lies
            // inside an opening period.
            if (!shop.CanBeOpened(out _))
            {
                // Before the day's first period the player is told it is too early; otherwise the
                // closed-for-today message is shown.
                if (shop.BeforeOpenTime())
                {
                    Messages.PostMessage(tooEarlyRef.GetLocalizedString(), tooEarlyBodyRef.GetLocalizedString(), 8);
                }
                else
                {
                    Messages.PostMessage(closedForTodayRef.GetLocalizedString(), closedForTodayBodyRef.GetLocalizedString(), 8);
                }
                RuntimeManager.PlayOneShot(failSoundER);
                return InteractionResult.Fail;
            }

            // The sign is not flipped here; the shop's answer to the request only decides between
            // Success and Fail.
            return shop.RequestStatusChange(ShopStatus.Open) ? InteractionResult.Success : InteractionResult.Fail;
        }

        /// <summary>
        /// Turns the sign to its open (true) or closed side.
        /// </summary>
        public void FlipSignToOpen(bool open)
        {
            // Returning when nothing changes keeps repeated calls from replaying the flip sound.
            if (_isOpen == open)
            {
                return;
            }
            _isOpen = open;
            ApplySign();
            RuntimeManager.PlayOneShot(flipSoundER);
        }

        private void ApplySign()
        {
            if (signRenderer)
            {
                signRenderer.sprite = _isOpen ? openSprite : closedSprite;
            }
            // Either the renderer or the animator may be left unset; each is updated only when
            // present.
            if (animator)
            {
                animator.SetBool(AnimPropOpen, _isOpen);
            }
        }
    }
}
