/*
 * An item that, when used, spawns its wallable prefab at the pointer through the persistence
 * system and spends one from the stack. Placement needs a wallable area that contains the point,
 * does not hide wallables and is near the player. Any failure plays the fail sound and leaves the
 * stack unchanged.
 */
using FMODUnity;
using ScriptableObjectArchitecture;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// An item that is hung on a <see cref="WallableArea"/> as a <see cref="Wallable"/> (posters...) when used.
    /// </summary>
    [CreateAssetMenu(menuName = "Quatabex/Items/Wallable Item")]
    public class WallableItem : Item
    {
        [Header("Wallable")]
        [SerializeField] private string wallablePrefabAddress;

        [Header("References")]
        [SerializeField] private PersistenceSystem persistenceSystem;
        [SerializeField] private GameObjectGameEvent wallablePlacedEvent;

        [Header("Audio")]
        [SerializeField] private EventReference placedSoundER;
        [SerializeField] private EventReference failSoundER;

        /// <summary>Hangs one wallable where the pointer is, if that is on a wallable area, and takes it from the stack.</summary>
        public override void OnUse(ItemStack itemStack, Vector2 worldPosition)
        {
            // A null or empty stack returns silently, without the fail sound.
            if (itemStack == null || itemStack.Quantity == 0)
                return;

            WallableArea area = WallableArea.FindAt(worldPosition);
            // Contains is checked separately, because FindAt returning an area is not taken here
            // to mean the point lies inside it.
            if (!persistenceSystem || !area || !area.Contains(worldPosition) || area.WallablesHidden ||
                !InteractionSystem.IsPlayerNearby(worldPosition))
            {
                PlaySound(failSoundER, worldPosition);
                return;
            }

            // WaitForCompletion blocks until the async instantiation ends, so the prefab is loaded
            // and spawned within this single use.
            GameObject wallable = persistenceSystem
                .InstantiateAsync(wallablePrefabAddress, worldPosition, Quaternion.identity, null)
                .WaitForCompletion();
            if (!wallable)
            {
                PlaySound(failSoundER, worldPosition);
                return;
            }

            PlaySound(placedSoundER, worldPosition);
            if (wallablePlacedEvent)
            {
                wallablePlacedEvent.Raise(wallable);
            }

            // Unlimited stacks place wallables without losing quantity.
            if (!itemStack.IsUnlimited)
            {
                itemStack.Quantity -= 1;
            }
        }

        private static void PlaySound(EventReference sound, Vector2 position)
        {
            // An unset event reference plays nothing.
            if (!sound.IsNull)
            {
                RuntimeManager.PlayOneShot(sound, position);
            }
        }
    }
}
