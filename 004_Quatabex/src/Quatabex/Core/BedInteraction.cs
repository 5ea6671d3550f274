using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The camper's bed: using it goes to bed early, ending the day (DailyLoopHandler.TransitionToNextDay).
    /// </summary>
    public class BedInteraction : CommonInteractable
    {
        public override InteractionResult OnInteracted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            return SingletonFindableMonobehavior<DailyLoopHandler>.Instance.TransitionToNextDay()
                ? InteractionResult.Success
                : InteractionResult.Fail;
        }
    }
}
