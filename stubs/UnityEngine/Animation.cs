// Stand-in for Unity's Animator (Unity engine is not available here): nothing is animated; it keeps its
// controller, parameters, triggers (set until ResetTrigger), speed and the state last played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class RuntimeAnimatorController : Object { }

    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public AnimatorOverrideController() { }
        public AnimatorOverrideController(RuntimeAnimatorController controller) { runtimeAnimatorController = controller; }
    }

    public struct AnimatorStateInfo
    {
        internal float startTime, speedAtStart;
        public int shortNameHash { get; internal set; }
        public int fullPathHash => shortNameHash;
        public float length => 1f;
        /// <summary>Time since Play in clip lengths (every clip is taken as 1 s long here).</summary>
        public float normalizedTime => (Time.time - startTime) * speedAtStart / length;
        public bool IsName(string name) => Animator.StringToHash(name) == shortNameHash;
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Any id can be set or read, with no parameter list from the controller: an unknown one
        /// reads as default, without Unity's missing-parameter warning.
        /// </summary>
        readonly Dictionary<int, object> _values = new();
        readonly HashSet<int> _triggers = new();
        AnimatorStateInfo _state;

        [field: SerializeField] public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        [field: SerializeField] public float speed { get; set; } = 1f;

        /// <summary>A stable 32-bit hash of the name (FNV-1a), the same for every Animator.</summary>
        public static int StringToHash(string name)
        {
            unchecked
            {
                uint h = 2166136261;
                foreach (char ch in name ?? "") h = (h ^ ch) * 16777619;
                return (int)h;
            }
        }

        T Get<T>(int id) => _values.TryGetValue(id, out var v) ? (T)System.Convert.ChangeType(v, typeof(T)) : default;

        public void SetTrigger(string name) => SetTrigger(StringToHash(name));
        public void SetTrigger(int id) => _triggers.Add(id);
        public void ResetTrigger(string name) => ResetTrigger(StringToHash(name));
        public void ResetTrigger(int id) => _triggers.Remove(id);

        public void SetBool(string name, bool value) => SetBool(StringToHash(name), value);
        public void SetBool(int id, bool value) => _values[id] = value;
        public bool GetBool(string name) => GetBool(StringToHash(name));
        public bool GetBool(int id) => _triggers.Contains(id) || Get<bool>(id);

        public void SetInteger(string name, int value) => SetInteger(StringToHash(name), value);
        public void SetInteger(int id, int value) => _values[id] = value;
        public int GetInteger(string name) => GetInteger(StringToHash(name));
        public int GetInteger(int id) => Get<int>(id);

        public void SetFloat(string name, float value) => SetFloat(StringToHash(name), value);
        public void SetFloat(int id, float value) => _values[id] = value;
        public float GetFloat(string name) => GetFloat(StringToHash(name));
        public float GetFloat(int id) => Get<float>(id);

        public void Play(string stateName, int layer = -1, float normalizedTime = 0f) => Play(StringToHash(stateName), layer, normalizedTime);
        /// <summary>
        /// The layer is ignored and the state changes at once; Unity defaults normalizedTime to
        /// negative infinity and shows the new state only after the next update.
        /// </summary>
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0f)
            => _state = new AnimatorStateInfo { shortNameHash = stateNameHash, startTime = Time.time - normalizedTime / Mathf.Max(speed, 1e-6f), speedAtStart = speed };

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => _state;
    }
}
