// Stand-in for Unity's value types (Vector2, Vector3, Quaternion, Color, Mathf, Random): only the
// members that the game's scripts, the iTween and tk2d replacements and the host call.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public override string ToString() { return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ")"; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) { this.x = x; this.y = y; z = 0; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }
        public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }

        /// <summary>
        /// Moves toward target as a critically damped spring that settles in about smoothTime
        /// seconds; a smoothTime of 0 or less reaches the target at once.
        /// </summary>
        public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
        {
            // Unity instead raises smoothTime to a small minimum, also takes a maximum speed and a
            // delta time, approximates the exponential with a polynomial and stops the result from
            // overshooting the target; this stub does none of these and uses Math.Exp.
            if (smoothTime <= 0) { currentVelocity = zero; return target; }
            float omega = 2f / smoothTime, dt = Time.deltaTime;
            Vector3 change = current - target;
            Vector3 temp = (currentVelocity + change * omega) * dt;
            float decay = (float)Math.Exp(-omega * dt);
            currentVelocity = (currentVelocity - temp * omega) * decay;
            return target + (change + temp) * decay;
        }
        public override string ToString() { return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ")"; }
    }

    /// <summary>Rotations; Euler angles follow Unity's order (z, then x, then y), in degrees.</summary>
    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            float m = axis.magnitude;
            if (m < 1e-6f) return identity;
            double h = angle * Math.PI / 360;
            float s = (float)Math.Sin(h) / m;
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(h));
        }
        public static Quaternion Euler(float x, float y, float z)
        {
            return AngleAxis(y, new Vector3(0, 1, 0)) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, new Vector3(0, 0, 1));
        }
        public static Quaternion Euler(Vector3 e) { return Euler(e.x, e.y, e.z); }

        public Vector3 eulerAngles
        {
            get
            {
                float m12 = 2 * (y * z - w * x);
                float ex = (float)Math.Asin(Math.Max(-1f, Math.Min(1f, -m12)));
                float ey, ez;
                if (Math.Abs(m12) < 0.99999f)
                {
                    ey = (float)Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                    ez = (float)Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                }
                else
                {
                    ey = (float)Math.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
                    ez = 0;
                }
                return new Vector3(Wrap(ex * Mathf.Rad2Deg), Wrap(ey * Mathf.Rad2Deg), Wrap(ez * Mathf.Rad2Deg));
            }
        }
        static float Wrap(float a) { a %= 360; if (a < 0) a += 360; return a >= 359.9995f ? 0 : a; }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
            return new Vector3(r.x, r.y, r.z);
        }
        public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public override string ToString() { return "(" + r.ToString("0.00") + ", " + g.ToString("0.00") + ", " + b.ToString("0.00") + ", " + a.ToString("0.00") + ")"; }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public const float Rad2Deg = 180f / PI;
        public static float Sin(float f) { return (float)Math.Sin(f); }
        public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
        public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
        public static float Repeat(float t, float length) { return Clamp(t - (float)Math.Floor(t / length) * length, 0, length); }
    }

    /// <summary>Seeded once, so a run of the host is repeatable.</summary>
    public static class Random
    {
        /// <summary>
        /// Unity seeds its generator differently on each run unless a seed is set; this stub always
        /// starts from seed 1.
        /// </summary>
        static System.Random rnd = new System.Random(1);
        /// <summary>The upper bound is excluded, as in Unity.</summary>
        public static int Range(int min, int max) { return max <= min ? min : rnd.Next(min, max); }
        /// <summary>
        /// Unity's float Range can return max; here the draw comes from NextDouble, which stays
        /// below 1.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)rnd.NextDouble() * (max - min); }
    }
}
