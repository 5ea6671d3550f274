/*
 * Handles a placeable that can always be picked up after a fixed hold time. On completion it plays
 * its pick-up animation and sound, waits animDuration, then finalizes the pickup into the player's
 * inventory. It drops as a single stack of its item.
 */
using FMODUnity;
using System.Collections;
using UnityEngine;

namespace Quatabex.Core
{
	public class DefaultPlaceable : Placeable
	{
		private static readonly int AnimPropPickedUp = Animator.StringToHash("PickedUp");

		[SerializeField] private float pickupDuration = 0.5f;
		[SerializeField] private float animDuration;

		[Header("Sound")]
		[SerializeField] private EventReference pickedUpSoundER;

		public override bool CanBePicked(ItemStack selectedItemStack, Vector2 worldPosition)
		{
			return true;
		}
		public override float PickUpDuration(ItemStack selectedItemStack, Vector2 worldPosition)
		{
			return pickupDuration;
		}
		public override bool OnPickUpStarted(ItemStack selectedItemStack, Vector2 worldPosition)
		{
			base.OnPickUpStarted(selectedItemStack, worldPosition);

			return true;
		}
		public override void OnPickUpCompleted(ItemStack selectedItemStack, Vector2 worldPosition)
		{
			StartCoroutine(PickUp());
		}

		public override void OnPickUpCanceled(ItemStack selectedItemStack, Vector2 worldPosition)
		{

		}

		public override void ApplyItemMeta(ItemMeta itemMeta)
		{
		}

		/// <summary>
		/// Always exactly one of the item; item meta is ignored, since ApplyItemMeta does nothing.
		/// </summary>
		protected override ItemStack GetDroppedItemStack()
		{
			return new ItemStack(PlaceableItem, 1);
		}

		private IEnumerator PickUp()
		{
			animator.SetTrigger(AnimPropPickedUp);

			RuntimeManager.PlayOneShot(pickedUpSoundER);

			// The pickup is finalized only after the animation time has passed.
			yield return new WaitForSeconds(animDuration);

			FinalizePickup(PlayerController.Instance.InventoryHolder.Inventory);

			yield return null;
		}
	}
}
