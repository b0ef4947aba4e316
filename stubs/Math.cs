// Stand-in for the Unity engine's math types (UnityEngine): the vectors, rects, matrices and
// helpers that the game's scripts call, and nothing more.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public float magnitude => (float)Math.Sqrt(x * x + y * y);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        /// <summary>
        /// Exact comparison here, unlike Unity, whose == also treats nearly equal vectors as equal.
        /// </summary>
        public static bool operator ==(Vector2 a, Vector2 b) => a.x == b.x && a.y == b.y;
        public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);
        public override bool Equals(object other) => other is Vector2 v && v == this;
        public override int GetHashCode() => HashCode.Combine(x, y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3();
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) =>
            new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static implicit operator Vector2(Vector4 v) => new Vector2(v.x, v.y);
    }

    /// <summary>Rotations are kept as Euler angles on Transform; the scripts only pass identity.</summary>
    public struct Quaternion
    {
        /// <summary>
        /// Has no x, y, z or w here; Unity's identity has w = 1.
        /// </summary>
        public static Quaternion identity => new Quaternion();
    }

    /// <summary>Scale and translation in the screen plane: all that GUI.matrix is given here.</summary>
    public struct Matrix4x4
    {
        public float m00, m11, m03, m13;
        public static Matrix4x4 identity => new Matrix4x4 { m00 = 1, m11 = 1 };
        /// <summary>
        /// Rotation and the z of position and scale are ignored, unlike Unity's TRS, which builds
        /// the full matrix.
        /// </summary>
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) =>
            new Matrix4x4 { m00 = s.x, m11 = s.y, m03 = pos.x, m13 = pos.y };
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
        public static float Abs(float f) => Math.Abs(f);
        public static float Sign(float f) => f >= 0 ? 1 : -1;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>An integer from min up to, but not including, max.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }
}
