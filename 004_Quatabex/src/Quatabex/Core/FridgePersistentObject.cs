/*
 * Saves the single ItemStack a Fridge holds and restores it on load. When a stack is restored, it
 * also passes the fridge that item's string id as its last entity item.
 */
using Quatabex.Utility;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Quatabex.Core
{
    public class FridgePersistentObject : PersistentObject
    {
        private Fridge _fridge;

        protected override void InitReferences()
        {
            _fridge = GetComponent<Fridge>();
        }

        protected override PersistentObjectData CreateData()
        {
            return new FridgePersistentObjectData();
        }

        protected override void PopulateData(PersistentObjectData data)
        {
            base.PopulateData(data);
            FridgePersistentObjectData castedData = (FridgePersistentObjectData)data;
            // Unity's bool check is false for a missing or destroyed Fridge; in that case a null
            // stack is recorded, the same as an empty fridge.
            if (_fridge)
            {
                castedData.ItemStack = _fridge.ItemStack;
            }
            else
            {
                castedData.ItemStack = null;
            }
        }

        protected override void LoadDataIntoObject(PersistentObjectData data)
        {
            base.LoadDataIntoObject(data);
            FridgePersistentObjectData castedData = (FridgePersistentObjectData)data;

           _fridge.ItemStack = castedData.ItemStack;
            // A null stack means the fridge was empty, so there is no item id to pass on.
            if (castedData.ItemStack != null)
            {
                _fridge.SetLastEntityItemId(castedData.ItemStack.Item.StringId);
            }
        }

    }
}
