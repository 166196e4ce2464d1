// Stand-in for the Unity engine's Vector3, Quaternion and Color, written out as the engine writes them.
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() { return ToString("F1"); }

        public string ToString(string format) { return Values.Write(format, x, y, z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public override string ToString() { return ToString("F1"); }

        public string ToString(string format) { return Values.Write(format, x, y, z, w); }
    }

    static class Values
    {
        // "(1.0, 2.0, 3.0)" with the format for each value.
        internal static string Write(string format, params float[] values)
        {
            return "(" + string.Join(", ", values.Select(v => v.ToString(format, CultureInfo.InvariantCulture))) + ")";
        }
    }

    /// <summary>
    /// No ToString override, unlike Unity's Color, which writes RGBA values.
    /// </summary>
    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
    }
}
