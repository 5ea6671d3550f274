using Quatabex.Utility;
using System;
using UnityEngine;


namespace Quatabex.Core
{
    // should mostly just be position & other static stuff. If Employee does something
    // from save file (eg has stock in backroom), add EmployeeDataObject for that special thing
    public class EmployeePersistence : MonoBehaviour
    {
        public static event Action EmplpoyeeDataLoaded = () => { };
        private InventoryHolder _inventoryHolder;
        private void Awake()
        {
            _inventoryHolder = GetComponent<InventoryHolder>();
        }

        void Start()
        {
            if (SingletonFindableMonobehavior<GlobalDataManager>.Instance.ChesterData != null)
            {
                LoadDataIntoObject(SingletonFindableMonobehavior<GlobalDataManager>.Instance.ChesterData);
            }

            EmployeeData data = new();

            PopulateData(data);
            SingletonFindableMonobehavior<GlobalDataManager>.Instance.ChesterData = data;
        }

        private void OnDisable()
        {
            UpdatePersistentData();
        }

        public void UpdatePersistentData()
        {
            if (SingletonFindableMonobehavior<GlobalDataManager>.Instance)
            {
                EmployeeData data = SingletonFindableMonobehavior<GlobalDataManager>.Instance.ChesterData ?? new EmployeeData();
                PopulateData(data);
                SingletonFindableMonobehavior<GlobalDataManager>.Instance.ChesterData = data;
            }
        }

        private void PopulateData(EmployeeData employeeData)
        {
            // get from employee components that aren't saved class-specific
            employeeData.Inventory = _inventoryHolder.Inventory;
        }

        private void LoadDataIntoObject(EmployeeData playerData)
        {
            // inventory is data component (not class specific) so no casts need, but do save & load the same way (through employeedata)
            InventoryBasic inventoryContainer = playerData.Inventory;
            for (int i = 0, size = inventoryContainer.GetSize(); i < size; i++)
            {
                ItemStack serializableItemProxy = inventoryContainer.GetStackInSlot(i);
                if (serializableItemProxy != null)
                {
                    _inventoryHolder.Inventory.Add(serializableItemProxy, i);
                }
            }

            EmplpoyeeDataLoaded?.Invoke(); // to tell PayCheck Controller to update Total on Load
        }
    }
}
