using UnityEngine;
namespace ScriptableObjectArchitecture
{
    /// <summary>The persistent objects of the loaded scenes, persisted all together when the game is saved.</summary>
    [CreateAssetMenu(fileName = "PersistentObjectCollection.asset", menuName = "Quatabex/Collections/Persistent Objects")]
    public class PersistentObjectCollection : Collection<Quatabex.Core.PersistentObject> { }
}
