// Stand-in for Unity's rendering classes (Unity engine is not available here): they hold values only, nothing is
// drawn (a changed cursor prints `[cursor] NAME`). IShownOnScreen lets the start's `screen` command list what would
// be visible. Component values are serialized fields, so Instantiate copies them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Stand-in only: a component that would show text or a sprite; `screen` prints what Shown returns.</summary>
    public interface IShownOnScreen
    {
        string Shown();
    }

    public class Texture : Object
    {
        public virtual int width { get; set; } = 1;
        public virtual int height { get; set; } = 1;
        public FilterMode filterMode { get; set; }
    }

    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureFormat { RGBA32 = 4, ARGB32 = 5 }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        /// <summary>
        /// The format and mipChain arguments are dropped in this stub, while Unity creates the
        /// texture in the requested format, with mipmaps when asked.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
        public static Texture2D whiteTexture => new Texture2D(1, 1) { name = "white" };
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        /// <summary>
        /// This returns the pivot exactly as passed to Create, which is normalized (0.5, 0.5 is the
        /// centre), while Unity's Sprite.pivot reports it in pixels within the rect.
        /// </summary>
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        /// <summary>
        /// The bounds are always centred on the origin whatever the pivot, while Unity offsets the
        /// centre by the pivot, so only a centred pivot gives the same result.
        /// </summary>
        public Bounds bounds => new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0));
        public Rect textureRect => rect;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
            => new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit };

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f);

        /// <summary>Stand-in only: the blank placeholder for missing art.</summary>
        public static Sprite Blank(string name)
        {
            var s = Create(new Texture2D(16, 16) { name = name }, new Rect(0, 0, 16, 16), new Vector2(0.5f, 0.5f), 16);
            s.name = name;
            return s;
        }
    }

    public class Renderer : Component
    {
        [SerializeField] bool _enabled = true;
        bool _seen;
        public bool enabled { get => _enabled; set => _enabled = value; }
        public bool isVisible => _seen;

        static Renderer() => EngineLoop.AfterUpdate += SendVisibility;

        /// <summary>OnBecameVisible/OnBecameInvisible when a renderer enters or leaves the main camera's view.</summary>
        static void SendVisibility()
        {
            var camera = Camera.main;
            foreach (var r in Object.FindObjectsOfType<Renderer>())
            {
                // Visibility here checks only the transform position against the main camera's
                // view, while Unity counts the renderer's whole bounds as seen by any camera,
                // including the editor's scene view.
                bool seen = r._enabled && camera != null && camera.Sees(r.transform.position);
                if (seen == r._seen) continue;
                r._seen = seen;
                foreach (var mb in r.GetComponents<MonoBehaviour>()) EngineLoop.Call(mb, seen ? "OnBecameVisible" : "OnBecameInvisible");
            }
        }

        /// <summary>Stand-in only: the property-block and material floats, as `screen` lists them.</summary>
        protected string ShaderValues()
        {
            return Material.FloatValues(_block.Values) + Material.FloatValues(material?.Values);
        }
        [field: SerializeField] public Material material { get; set; } = new Material(Shader.Find("Sprites/Default")) { name = "Sprites-Default" };
        /// <summary>
        /// Both properties return the same object here, while Unity's material getter makes and
        /// keeps a per-renderer copy of the shared material on first access.
        /// </summary>
        public Material sharedMaterial { get => material; set => material = value; }
        public Material[] materials { get => material == null ? new Material[0] : new[] { material }; set => material = value.FirstOrDefault(); }
        public Material[] sharedMaterials { get => materials; set => materials = value; }
        [field: SerializeField] public int sortingOrder { get; set; }
        [field: SerializeField] public string sortingLayerName { get; set; } = "Default";
        [field: SerializeField] public int sortingLayerID { get; set; }
        /// <summary>
        /// This is a zero-size box at the transform position, while Unity's Renderer.bounds
        /// encloses what the renderer draws in world space.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, Vector3.zero);
        readonly MaterialPropertyBlock _block = new();
        public void GetPropertyBlock(MaterialPropertyBlock block) => block.CopyFrom(_block);
        public void SetPropertyBlock(MaterialPropertyBlock block) => _block.CopyFrom(block);
    }

    public enum SpriteMaskInteraction { None, VisibleInsideMask, VisibleOutsideMask }
    public enum SpriteDrawMode { Simple, Sliced, Tiled }

    public class SpriteRenderer : Renderer, IShownOnScreen
    {
        [field: SerializeField] public Sprite sprite { get; set; }
        [field: SerializeField] public Color color { get; set; } = Color.white;
        [field: SerializeField] public bool flipX { get; set; }
        [field: SerializeField] public bool flipY { get; set; }
        [field: SerializeField] public Vector2 size { get; set; } = Vector2.one;
        [field: SerializeField] public SpriteDrawMode drawMode { get; set; }
        [field: SerializeField] public SpriteMaskInteraction maskInteraction { get; set; }

        public string Shown()
        {
            if (!enabled || sprite == null || color.a <= 0) return null;
            var mask = maskInteraction == SpriteMaskInteraction.None ? "" : $" {maskInteraction}";
            return $"sprite {sprite.name}{(color.a < 1 ? $" alpha {color.a:0.##}" : "")}{mask}{ShaderValues()}{(flipX ? " flipX" : "")}";
        }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, int> Ids = new();
        /// <summary>
        /// This always gives a new shader with that name and never null, while Unity returns null
        /// for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
        public static int PropertyToID(string name) => Ids.TryGetValue(name, out var id) ? id : Ids[name] = Ids.Count + 1;
        internal static string NameOf(int id) => Ids.FirstOrDefault(kv => kv.Value == id).Key ?? $"#{id}";
    }

    /// <summary>Holds the values set on it; nothing is rendered.</summary>
    public class Material : Object
    {
        internal readonly Dictionary<int, object> Values = new();
        public Shader shader { get; set; }

        /// <summary>Stand-in only: " name=value" for each float, as `screen` lists them.</summary>
        internal static string FloatValues(Dictionary<int, object> values)
            => values == null ? "" : string.Concat(values.Where(kv => kv.Value is float).Select(kv => $" {Shader.NameOf(kv.Key)}={(float)kv.Value:0.##}"));
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; foreach (var kv in source.Values) Values[kv.Key] = kv.Value; name = source.name; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }

        T Get<T>(int id) => Values.TryGetValue(id, out var v) && v is T t ? t : default;
        public void SetFloat(string n, float v) => Values[Shader.PropertyToID(n)] = v;
        public void SetFloat(int id, float v) => Values[id] = v;
        public float GetFloat(string n) => Get<float>(Shader.PropertyToID(n));
        public float GetFloat(int id) => Get<float>(id);
        public void SetInt(string n, int v) => Values[Shader.PropertyToID(n)] = (float)v;
        public void SetInt(int id, int v) => Values[id] = (float)v;
        public int GetInt(string n) => (int)GetFloat(n);
        public void SetColor(string n, Color v) => Values[Shader.PropertyToID(n)] = v;
        public void SetColor(int id, Color v) => Values[id] = v;
        public Color GetColor(string n) => Get<Color>(Shader.PropertyToID(n));
        public Color GetColor(int id) => Get<Color>(id);
        public void SetVector(string n, Vector4 v) => Values[Shader.PropertyToID(n)] = v;
        public void SetVector(int id, Vector4 v) => Values[id] = v;
        public Vector4 GetVector(string n) => Get<Vector4>(Shader.PropertyToID(n));
        public Vector4 GetVector(int id) => Get<Vector4>(id);
        public void SetTexture(string n, Texture v) => Values[Shader.PropertyToID(n)] = v;
        public void SetTexture(int id, Texture v) => Values[id] = v;
        public Texture GetTexture(string n) => Get<Texture>(Shader.PropertyToID(n));
        /// <summary>
        /// Both overloads always answer true here, while Unity answers false when the material's
        /// shader lacks the property.
        /// </summary>
        public bool HasProperty(string n) => true;
        public bool HasProperty(int id) => true;
        public void EnableKeyword(string k) => Values[Shader.PropertyToID("keyword:" + k)] = 1f;
        public void DisableKeyword(string k) => Values.Remove(Shader.PropertyToID("keyword:" + k));
    }

    public sealed class MaterialPropertyBlock
    {
        internal readonly Dictionary<int, object> Values = new();
        internal void CopyFrom(MaterialPropertyBlock other) { Values.Clear(); foreach (var kv in other.Values) Values[kv.Key] = kv.Value; }
        public void Clear() => Values.Clear();
        public void SetFloat(string n, float v) => Values[Shader.PropertyToID(n)] = v;
        public void SetFloat(int id, float v) => Values[id] = v;
        public float GetFloat(string n) => GetFloat(Shader.PropertyToID(n));
        public float GetFloat(int id) => Values.TryGetValue(id, out var v) && v is float f ? f : 0f;
        public void SetColor(string n, Color v) => Values[Shader.PropertyToID(n)] = v;
        public void SetColor(int id, Color v) => Values[id] = v;
        public void SetVector(string n, Vector4 v) => Values[Shader.PropertyToID(n)] = v;
        public void SetVector(int id, Vector4 v) => Values[id] = v;
        public Vector4 GetVector(int id) => Values.TryGetValue(id, out var v) && v is Vector4 f ? f : default;
        public void SetTexture(string n, Texture v) => Values[Shader.PropertyToID(n)] = v;
        public void SetTexture(int id, Texture v) => Values[id] = v;
    }

    public class Camera : Behaviour
    {
        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));
        [field: SerializeField] public float orthographicSize { get; set; } = 5f;
        [field: SerializeField] public bool orthographic { get; set; } = true;
        /// <summary>
        /// The aspect stays 16:9 in this stub until it is set, even when Screen.SetResolution
        /// changes the screen, while Unity derives a camera's aspect from the screen size by
        /// default.
        /// </summary>
        [field: SerializeField] public float aspect { get; set; } = 16f / 9f;
        [field: SerializeField] public int cullingMask { get; set; } = -1;
        [field: SerializeField] public Color backgroundColor { get; set; }
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;

        /// <summary>
        /// The mapping is always orthographic and ignores the orthographic flag and the camera's
        /// rotation, while Unity uses a perspective projection when orthographic is false. For
        /// example, with size 5 and aspect 16/9 on 1920 by 1080, the camera's own position maps to
        /// (960, 540).
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var c = transform.position;
            float h = orthographicSize * 2f, w = h * aspect;
            return new Vector3((p.x - c.x + w / 2f) / w * Screen.width, (p.y - c.y + h / 2f) / h * Screen.height, p.z - c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            var c = transform.position;
            float h = orthographicSize * 2f, w = h * aspect;
            return new Vector3(c.x - w / 2f + s.x / Screen.width * w, c.y - h / 2f + s.y / Screen.height * h, c.z + s.z);
        }

        internal bool Sees(Vector3 p)
        {
            var v = WorldToViewportPoint(p);
            return v.x >= 0 && v.x <= 1 && v.y >= 0 && v.y <= 1;
        }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            var s = WorldToScreenPoint(p);
            return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
        public static bool fullScreen { get; set; } = true;
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public enum CursorMode { Auto, ForceSoftware }
    public enum CursorLockMode { None, Locked, Confined }

    public static class Cursor
    {
        public static Texture2D current { get; private set; }
        public static Vector2 hotspot { get; private set; }
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }

        /// <summary>Prints `[cursor] NAME` when the cursor changes.</summary>
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
        {
            if (texture != current) Console.WriteLine($"[cursor] {(texture == null ? "default" : texture.name)}");
            current = texture;
            Cursor.hotspot = hotspot;
        }
    }
}
