/*
 * When the inspector flag is set, turns off the render pipeline's runtime debug UI in Awake and
 * logs that this was done, attaching the log to this GameObject.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace Quatabex.Core
{
    public class DisableURPDebugUpdater : MonoBehaviour
    {
        public bool disableUrpDebugUpdater;

        private void Awake()
        {
            if (disableUrpDebugUpdater)
            {
                DebugManager.instance.enableRuntimeUI = false;
                Debug.Log("URP Debug Updater has been manually disabled as a workaround for this unity issue: https://issuetracker.unity3d.com/issues/isdebugbuild-returns-false-in-the-editor-when-its-value-is-checked-after-a-build.", gameObject);
            }
        }
    }
}
