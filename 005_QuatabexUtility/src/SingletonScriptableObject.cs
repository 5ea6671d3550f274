using UnityEngine;
using UnityEngine.AddressableAssets;

namespace Quatabex.Utility
{
    /// <summary>
    /// A singleton configuration `ScriptableObject` that is loaded by Addressable Asset address.
    /// The Addressable Asset name is expected to be in format:
    /// "SingletonSO/{T}" where "{T}" is the type name of the `ScriptableObject` that is the singleton.
    /// If the Addressable Asset has not been loaded before when the Instance property is accessed for the first
    /// time, then the Addressable Asset is loaded synchronously.
    /// </summary>
    /// <typeparam name="T">
    /// The type name of the `ScriptableObject` that is the singleton.
    /// Passed in with The Curiously Recurring Template Pattern (CRTP).
    /// </typeparam>
    public abstract class SingletonScriptableObject<T> : ScriptableObject where T : ScriptableObject
    {
        public const string SingletonAddressPrefix = "SingletonSO/";

        static T _instance;

        public static T Instance
        {
            get
            {
                // Unity's bool check on the object, so a destroyed or unloaded asset also counts
                // as missing and triggers a fresh load.
                if (!_instance)
                {
                    // Uses the short type name without namespace, so a type named GameSettings
                    // loads from "SingletonSO/GameSettings".
                    var singletonAddress = $"{SingletonAddressPrefix}{typeof(T).Name}";
                    _instance = Addressables.LoadAssetAsync<T>(singletonAddress).WaitForCompletion();

                    // A failed load leaves nothing cached, so every later access retries and logs
                    // again.
                    if (!_instance)
                    {
                        Debug.LogError($"[SingletonScriptableObject] Could not load addressable ScriptableObject asset of type {typeof(T)} at address \"{singletonAddress}\". Returning null.");
                    }
                }

                return _instance;
            }
        }
    }
}
