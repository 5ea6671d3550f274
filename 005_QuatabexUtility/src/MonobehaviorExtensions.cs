using System;
using System.Collections;
using UnityEngine;

namespace Quatabex.Utility
{
    public static class MonobehaviorExtensions
    {
        /// <summary>
        /// Runs action after time seconds on this component's coroutine. If the object is
        /// deactivated or destroyed first, the action never runs. Pass the returned Coroutine to
        /// StopCoroutine to cancel.
        /// </summary>
        public static Coroutine Invoke(this MonoBehaviour monoBehaviour, Action action, float time)
        {
            return monoBehaviour.StartCoroutine(InvokeImpl(action, time));
        }

        private static IEnumerator InvokeImpl(Action action, float time)
        {
            // WaitForSeconds uses scaled time, so a time scale of 0 holds the action back.
            yield return new WaitForSeconds(time);
            action();
        }

        /// <summary>
        /// NOTE: Do NOT use this with an Awake() method. 
        /// Instead, make sure to use OnValidate() for configuring things 
        /// at edit time, and Start() for setting things at runtime.
        /// </summary>
        public static T GetRequiredComponent<T>(this GameObject obj) where T:Component
        {
            // A missing component is logged, not thrown, so callers still get null back.
            T component = obj.GetComponent<T>();
            if (component == null)
            {
                Debug.LogError($"Expected to find component of type {typeof(T)} but found none", obj);
            }
            return component;
        }
        
        /// <summary>
        /// NOTE: Do NOT use this with an Awake() method. 
        /// Instead, make sure to use OnValidate() for configuring things 
        /// at edit time, and Start() for setting things at runtime.
        /// </summary>
        public static T GetRequiredComponent<T>(this MonoBehaviour monoBehaviour) where T : Component
        {
            T component = monoBehaviour.GetComponent<T>();
            if (component == null)
            {
                Debug.LogError($"Expected to find component of type {typeof(T)} but found none", monoBehaviour);
            }

            return component;
        }
    }
}
