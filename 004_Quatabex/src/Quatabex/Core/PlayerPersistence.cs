/*
 * Mirrors the player's position, facing, blackboard values and inventory into
 * PersistentObjectsDB.PlayerData and back. Start records the scene's slot count, applies any
 * existing player data, then writes the current state. OnDisable writes again, and the DB's Loaded
 * and Cleared events reapply the data or reset to the starting state. Nothing is read or written
 * until Start has run, so a player object that never started neither overwrites the data nor
 * reacts to the events.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Keeps the player's state in <see cref="PersistentObjectsDB.PlayerData"/>: position, facing, blackboard and
    /// inventory. A new player object takes back the blackboard and inventory; the position is restored only once
    /// after a save was loaded (level entries place the player otherwise).
    /// </summary>
    [RequireComponent(typeof(PlayerController))]
    public class PlayerPersistence : MonoBehaviour
    {
        private PlayerController _player;
        private InventoryHolder _inventoryHolder;
        /// <summary>
        /// Set in Start; it guards the save-on-disable and both event handlers, since
        /// _startingSlots and the loaded state only exist from then on.
        /// </summary>
        private bool _started;
        private int _startingSlots;

        private void Awake()
        {
            _player = GetComponent<PlayerController>();
            _inventoryHolder = GetComponent<InventoryHolder>();
            PersistentObjectsDB.Loaded += OnSaveLoaded;
            PersistentObjectsDB.Cleared += OnNewGame;
        }

        private void Start()
        {
            _started = true;
            _startingSlots = _inventoryHolder ? _inventoryHolder.Inventory.AvailableSlots : 0;
            if (PersistentObjectsDB.PlayerData != null)
            {
                LoadDataIntoObject(PersistentObjectsDB.PlayerData);
            }
            // Writing right after loading makes PlayerData exist even in a fresh game, holding the
            // inventory as this holder now has it.
            UpdatePersistentData();
        }

        private void OnDisable()
        {
            if (_started)
            {
                UpdatePersistentData();
            }
        }

        private void OnDestroy()
        {
            PersistentObjectsDB.Loaded -= OnSaveLoaded;
            PersistentObjectsDB.Cleared -= OnNewGame;
        }

        /// <summary>Writes the player's current state into the player data.</summary>
        public void UpdatePersistentData()
        {
            PlayerData data = PersistentObjectsDB.PlayerData ?? new PlayerData();
            PopulateData(data);
            PersistentObjectsDB.PlayerData = data;
        }

        private void OnSaveLoaded()
        {
            if (_started && PersistentObjectsDB.PlayerData != null)
            {
                LoadDataIntoObject(PersistentObjectsDB.PlayerData);
            }
        }

        /// <summary>A new game: the player starts empty-handed, with the scene's slots and an empty blackboard.</summary>
        private void OnNewGame()
        {
            if (!_started) return;
            if (_inventoryHolder)
            {
                _inventoryHolder.Inventory.Clear();
                _inventoryHolder.UpdateAvailableSlots(_startingSlots);
            }
            if (_player && _player.BlackBoard) _player.BlackBoard.ClearValues();
        }

        private void PopulateData(PlayerData data)
        {
            data.name = gameObject.name;
            data.position = transform.position;
            data.zRotation = transform.eulerAngles.z;
            if (_player && _player.HumanCommonGfx)
            {
                data.FacingDirection = _player.HumanCommonGfx.FacingDirection;
            }
            if (_player && _player.BlackBoard)
            {
                data.Blackboard = _player.BlackBoard.GetUnboundValuesDictionaryClone();
            }
            if (_inventoryHolder)
            {
                data.Inventory = _inventoryHolder.Inventory;
            }
        }

        private void LoadDataIntoObject(PlayerData data)
        {
            if (PersistentObjectsDB.RestorePlayerPosition)
            {
                // The flag is cleared before use, so the position is applied only on the first
                // load after it was set; later loads keep wherever level entries placed the
                // player.
                PersistentObjectsDB.RestorePlayerPosition = false;
                // Only x and y come from the data, and z stays the current one. The Rigidbody2D
                // gets the same position so the physics body starts where the transform is.
                var position = new Vector3(data.position.x, data.position.y, transform.position.z);
                transform.position = position;
                var body = GetComponent<Rigidbody2D>();
                if (body)
                {
                    body.position = data.position;
                }
                // A zero facing vector in the data is skipped, keeping the current facing.
                if (_player && _player.HumanCommonGfx && data.FacingDirection != Vector2.zero)
                {
                    _player.HumanCommonGfx.FacingDirection = data.FacingDirection;
                }
            }

            if (_player && _player.BlackBoard && data.Blackboard != null)
            {
                // JSON reads whole numbers back as long; the game stores them as int.
                var values = new Dictionary<string, object>();
                foreach (var kvp in data.Blackboard)
                {
                    // For example 3L becomes 3 as int, while 5000000000L is outside int range and
                    // stays long; other value types pass through unchanged.
                    values[kvp.Key] = kvp.Value is long l && l >= int.MinValue && l <= int.MaxValue ? (int)l : kvp.Value;
                }
                _player.BlackBoard.ClearValues();
                _player.BlackBoard.PopulateFromDictionary(values);
            }

            // Skipped when the data already refers to this very inventory, as after PopulateData;
            // clearing it first would otherwise wipe the source before the copy.
            if (_inventoryHolder && data.Inventory != null && data.Inventory != _inventoryHolder.Inventory)
            {
                InventoryBasic inventory = _inventoryHolder.Inventory;
                inventory.Clear();
                // The inventory only grows to the saved size, never shrinks, and saved stacks go
                // back at their slot indices.
                if (inventory.GetSize() < data.Inventory.GetSize())
                {
                    inventory.Resize(data.Inventory.GetSize());
                }
                inventory.AvailableSlots = data.Inventory.AvailableSlots;
                for (int i = 0, size = data.Inventory.GetSize(); i < size; i++)
                {
                    ItemStack stack = data.Inventory.GetStackInSlot(i);
                    if (stack != null)
                    {
                        inventory.SetStackInSlot(i, stack.Clone());
                    }
                }
            }
        }
    }
}
