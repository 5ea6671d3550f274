// Stand-in for the Universal Render Pipeline (not available here): 2D lights, volumes and the debug manager hold
// values only; nothing is lit or drawn.
using UnityEngine;

namespace UnityEngine.Rendering.Universal
{
    public class Light2D : MonoBehaviour, IShownOnScreen
    {
        public string Shown() => intensity > 0 && color.a > 0 ? $"light radius {pointLightOuterRadius:0.##}" : null;

        [field: SerializeField] public float intensity { get; set; } = 1f;
        [field: SerializeField] public Color color { get; set; } = Color.white;
        [field: SerializeField] public float pointLightOuterRadius { get; set; } = 1f;
    }
}

namespace UnityEngine.Rendering
{
    public class Volume : MonoBehaviour { }

    public sealed class DebugManager
    {
        public static DebugManager instance { get; } = new DebugManager();
        public bool enableRuntimeUI { get; set; } = true;
    }
}
