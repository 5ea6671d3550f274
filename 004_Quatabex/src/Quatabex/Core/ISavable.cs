namespace Quatabex.Core
{
    /// <summary>A system whose state goes into the save file; registered with the PersistenceSystem.</summary>
    public interface ISavable
    {
        /// <summary>Writes the state into the save data being saved.</summary>
        void PopulateSaveData(SaveData saveData);

        /// <summary>Reads the state back from a loaded save.</summary>
        void LoadFromSaveData(SaveData saveData);

        /// <summary>Resets the state for a new game.</summary>
        void InitializeNewGameData();
    }
}
