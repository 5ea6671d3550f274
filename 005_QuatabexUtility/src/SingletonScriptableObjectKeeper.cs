using UnityEngine;

namespace Quatabex.Utility
{
    /// <summary>
    /// Use SingletonScriptableObjectKeeper in the bootstrap scene (or every scene)
    /// to serialize a list of <see cref="SingletonScriptableObject{T}"/> assets
    /// so that they stay referenced.
    /// </summary>
    public class SingletonScriptableObjectKeeper : MonoBehaviour
    {
        // A list of your SingletonScriptableObjects.
        public ScriptableObject[] scriptableObjects;
    }
}
