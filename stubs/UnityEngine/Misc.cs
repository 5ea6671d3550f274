// Stand-in for small Unity engine classes (Unity engine is not available here): ParticleSystem and SpriteMask hold
// values (nothing is drawn), TextAsset, Gizmos (no-ops), GUIUtility's clipboard.
using System.Text;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        bool? _playing;

        [field: SerializeField] public bool playOnAwake { get; set; } = true;
        [field: SerializeField] public float emissionRate { get; set; } = 10f;

        /// <summary>Playing after Play (or from activation when playOnAwake) until Stop; no particles linger.</summary>
        public bool isPlaying => (_playing ?? playOnAwake) && gameObject.activeInHierarchy;
        public bool isEmitting => isPlaying;
        public bool isStopped => !isPlaying;

        public void Play() => Play(true);
        public void Play(bool withChildren) => ForEach(withChildren, p => p._playing = true);
        public void Stop() => Stop(true);
        public void Stop(bool withChildren) => ForEach(withChildren, p => p._playing = false);
        public void Clear() { }
        public void Clear(bool withChildren) { }

        void ForEach(bool withChildren, System.Action<ParticleSystem> act)
        {
            if (!withChildren) { act(this); return; }
            foreach (var p in GetComponentsInChildren<ParticleSystem>(true)) act(p);
        }
    }

    public class SpriteMask : Renderer
    {
        [field: SerializeField] public Sprite sprite { get; set; }
    }

    public class TextAsset : Object
    {
        readonly string _text;

        public TextAsset() : this("") { }
        public TextAsset(string text) { _text = text ?? ""; }

        public string text => _text;
        public byte[] bytes => Encoding.UTF8.GetBytes(_text);
        public override string ToString() => _text;
    }

    /// <summary>Editor drawing helpers: nothing is drawn.</summary>
    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    public class GUIUtility
    {
        /// <summary>The system clipboard, kept in memory.</summary>
        public static string systemCopyBuffer { get; set; } = "";
    }
}
