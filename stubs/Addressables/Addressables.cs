// Stand-in for Unity's Addressables and ResourceManagement packages (not available here): assets are looked up by
// address in a registry that the start fills; every handle completes at once, and InstantiateAsync copies the prefab.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine.AddressableAssets.ResourceLocators;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceLocations;

namespace UnityEngine.AddressableAssets.ResourceLocators
{
    public interface IResourceLocator
    {
        bool Locate(object key, Type type, out IList<IResourceLocation> locations);
    }
}

namespace UnityEngine.ResourceManagement.ResourceLocations
{
    public interface IResourceLocation
    {
        string PrimaryKey { get; }
    }
}

namespace UnityEngine.AddressableAssets
{
    public static class Addressables
    {
        static readonly Dictionary<string, object> Registry = new();

        /// <summary>Registers an asset under its address, as the Addressables catalog would.</summary>
        public static void Register(string address, object asset) => Registry[address] = asset;

        internal static object Find(object key) => key != null && Registry.TryGetValue(key.ToString(), out var a) ? a : null;

        public static AsyncOperationHandle<T> LoadAssetAsync<T>(object key)
        {
            var asset = Find(key);
            if (asset is T t) return new AsyncOperationHandle<T>(t, AsyncOperationStatus.Succeeded, null);
            var error = new Exception($"InvalidKeyException: No Location found for Key={key} of type {typeof(T).Name}");
            return new AsyncOperationHandle<T>(default, AsyncOperationStatus.Failed, error);
        }

        /// <summary>Instantiates the prefab registered under the key (a GameObject) at once.</summary>
        public static AsyncOperationHandle<GameObject> InstantiateAsync(object key, Vector3 position, Quaternion rotation, Transform parent = null, bool trackHandle = true)
        {
            if (Find(key) is GameObject prefab)
                return new AsyncOperationHandle<GameObject>(Object.Instantiate(prefab, position, rotation, parent), AsyncOperationStatus.Succeeded, null);
            return new AsyncOperationHandle<GameObject>(null, AsyncOperationStatus.Failed, new Exception($"InvalidKeyException: No Location found for Key={key}"));
        }

        /// <summary>The catalog: one locator over the registry.</summary>
        public static IEnumerable<IResourceLocator> ResourceLocators { get; } = new[] { new RegistryLocator() };

        sealed class RegistryLocator : IResourceLocator
        {
            public bool Locate(object key, Type type, out IList<IResourceLocation> locations)
            {
                var asset = Find(key);
                locations = asset != null && (type == null || type.IsInstanceOfType(asset)) ? new List<IResourceLocation> { new Location(key.ToString()) } : null;
                return locations != null;
            }
        }

        sealed class Location : IResourceLocation
        {
            public Location(string key) => PrimaryKey = key;
            public string PrimaryKey { get; }
        }

        /// <summary>
        /// Release does nothing in this stub, while Unity's Addressables lowers the asset's
        /// reference count and may unload it.
        /// </summary>
        public static void Release<T>(T obj) { }
    }

    /// <summary>A serialized reference to an addressable asset, by its address.</summary>
    [Serializable]
    public class AssetReference
    {
        [SerializeField] string m_AssetGUID = "";

        public AssetReference() { }
        public AssetReference(string address) => m_AssetGUID = address;

        public object RuntimeKey => m_AssetGUID;
        public AsyncOperationHandle<T> LoadAssetAsync<T>() => Addressables.LoadAssetAsync<T>(m_AssetGUID);
        public static void Release<T>(AsyncOperationHandle<T> handle) { }
    }
}

namespace UnityEngine.ResourceManagement.AsyncOperations
{
    public enum AsyncOperationStatus { None, Succeeded, Failed }

    public struct AsyncOperationHandle<T> : IEnumerator
    {
        public AsyncOperationHandle(T result, AsyncOperationStatus status, Exception error)
        {
            Result = result;
            Status = status;
            OperationException = error;
            if (error != null) Debug.LogError(error.Message);
        }

        public T Result { get; }
        public AsyncOperationStatus Status { get; }
        public Exception OperationException { get; }
        public bool IsDone => true;
        public float PercentComplete => 1f;
        /// <summary>
        /// A default or released handle also reports valid in this stub, whereas in Unity's package
        /// IsValid returns false for such handles.
        /// </summary>
        public bool IsValid() => true;
        public Task<T> Task => System.Threading.Tasks.Task.FromResult(Result);
        public T WaitForCompletion() => Result;

        /// <summary>Handlers added to a completed handle run at once.</summary>
        public event Action<AsyncOperationHandle<T>> Completed
        {
            add => value(this);
            remove { }
        }

        object IEnumerator.Current => null;
        bool IEnumerator.MoveNext() => false;
        void IEnumerator.Reset() { }
    }
}
