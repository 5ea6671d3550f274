/*
 * Player save record adding facing direction, a string-keyed blackboard of arbitrary values and
 * the inventory.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    [Serializable]
    public class PlayerData : PersistentObjectData
    {
        public Vector2 FacingDirection;
        public Dictionary<string, object> Blackboard;
        public InventoryBasic Inventory;
    }
}
