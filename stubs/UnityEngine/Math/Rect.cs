// Stand-in for UnityEngine.Rect (Unity engine): an axis-aligned rectangle value (x, y its low corner).
using System.Globalization;

namespace UnityEngine
{
    public struct Rect
    {
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public float x { get; set; }
        public float y { get; set; }
        public float width { get; set; }
        public float height { get; set; }
        public Vector2 size { get { return new Vector2(width, height); } }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "Rect({0}, {1}, {2}, {3})", x, y, width, height); }
    }
}
