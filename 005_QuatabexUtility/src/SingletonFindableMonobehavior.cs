/*
 * Base class that gives each subclass T one shared instance, with a separate static field for each
 * T. Instance searches the scene on first use, Awake registers the object and destroys any
 * duplicate's GameObject, and OnDestroy clears the reference if this object holds it.
 */
using UnityEngine;

namespace Quatabex.Utility
{
    public abstract class SingletonFindableMonobehavior<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T _instance;

        public static T Instance
        {
            get
            {
                // Unity's bool conversion treats a destroyed object as false, so a destroyed
                // instance also triggers a fresh search.
                if (_instance == false)
                {
                    _instance = FindObjectOfType<T>();
                }
                return _instance;
            }
        }

        protected virtual void Awake()
        {
            if (_instance != null && _instance != this)
            {
                Debug.LogError($"[{nameof(SingletonFindableMonobehavior<T>)}]: Broken Singleton of type {typeof(T)}.");
                Destroy(gameObject);
                return;
            }

            // This is just a way to assign stuff without typecasting
            _instance = this as T;
        }
        
        protected virtual void OnDestroy()
        {
            if (_instance == this)
            {
                _instance = null;
            }
        }
    }
}
