// Stand-in for UnityEngine's Rect (Unity engine is not available here).
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace UnityEngine
{
    [Serializable]
    public struct Rect : IEquatable<Rect>, IFormattable
    {
        [SerializeField] private float m_XMin;
        [SerializeField] private float m_YMin;
        [SerializeField] private float m_Width;
        [SerializeField] private float m_Height;

        public Rect(float x, float y, float width, float height)
        {
            m_XMin = x;
            m_YMin = y;
            m_Width = width;
            m_Height = height;
        }

        public Rect(Vector2 position, Vector2 size) : this(position.x, position.y, size.x, size.y) { }

        public float x { get => m_XMin; set => m_XMin = value; }
        public float y { get => m_YMin; set => m_YMin = value; }
        public float width { get => m_Width; set => m_Width = value; }
        public float height { get => m_Height; set => m_Height = value; }

        [JsonIgnore]
        public Vector2 position
        {
            get => new Vector2(m_XMin, m_YMin);
            set { m_XMin = value.x; m_YMin = value.y; }
        }

        [JsonIgnore]
        public Vector2 size
        {
            get => new Vector2(m_Width, m_Height);
            set { m_Width = value.x; m_Height = value.y; }
        }

        // Moves the rect, keeping its size.
        [JsonIgnore]
        public Vector2 center
        {
            get => new Vector2(m_XMin + m_Width / 2f, m_YMin + m_Height / 2f);
            set { m_XMin = value.x - m_Width / 2f; m_YMin = value.y - m_Height / 2f; }
        }

        // Setting a min or max edge keeps the opposite edge where it is.
        [JsonIgnore]
        public float xMin
        {
            get => m_XMin;
            set { float oldMax = xMax; m_XMin = value; m_Width = oldMax - m_XMin; }
        }

        [JsonIgnore]
        public float yMin
        {
            get => m_YMin;
            set { float oldMax = yMax; m_YMin = value; m_Height = oldMax - m_YMin; }
        }

        [JsonIgnore] public float xMax { get => m_Width + m_XMin; set => m_Width = value - m_XMin; }
        [JsonIgnore] public float yMax { get => m_Height + m_YMin; set => m_Height = value - m_YMin; }

        // Unity's Rect == is exact.
        public static bool operator ==(Rect a, Rect b) =>
            a.m_XMin == b.m_XMin && a.m_YMin == b.m_YMin && a.m_Width == b.m_Width && a.m_Height == b.m_Height;

        public static bool operator !=(Rect a, Rect b) => !(a == b);

        public bool Equals(Rect other) =>
            m_XMin.Equals(other.m_XMin) && m_YMin.Equals(other.m_YMin) && m_Width.Equals(other.m_Width) && m_Height.Equals(other.m_Height);

        public override bool Equals(object other) => other is Rect r && Equals(r);

        /// <summary>
        /// Field hashes are combined by multiplying by 397 and XOR, while Unity XORs them with bit
        /// shifts, so hash values differ from Unity's.
        /// </summary>
        public override int GetHashCode() =>
            unchecked(((m_XMin.GetHashCode() * 397 ^ m_YMin.GetHashCode()) * 397 ^ m_Width.GetHashCode()) * 397 ^ m_Height.GetHashCode());

        public override string ToString() => ToString(null, null);
        public string ToString(string format) => ToString(format, null);

        public string ToString(string format, IFormatProvider formatProvider)
        {
            if (string.IsNullOrEmpty(format)) format = "F2";
            formatProvider ??= CultureInfo.InvariantCulture.NumberFormat;
            return "(x:" + x.ToString(format, formatProvider) + ", y:" + y.ToString(format, formatProvider)
                + ", width:" + width.ToString(format, formatProvider) + ", height:" + height.ToString(format, formatProvider) + ")";
        }
    }
}
