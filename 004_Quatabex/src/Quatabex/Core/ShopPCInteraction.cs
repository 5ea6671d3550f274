using Quatabex.UI;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The shop's computer on the office desk: using it opens the desktop (PCUI).
    /// </summary>
    public class ShopPCInteraction : CommonInteractable
    {
        [SerializeField] private PCUI pc;

        public override InteractionResult OnInteracted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            if (pc.IsOpen) return InteractionResult.Fail;
            pc.Open();
            return InteractionResult.Success;
        }
    }
}
