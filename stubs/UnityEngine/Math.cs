/*
 * Plain stand-in for the Unity engine, not Unity itself: the math that the scripts in src/ use,
 * real math in the engine's conventions (left-handed, degrees, Y up): vectors, rotations, colours,
 * Mathf and Random.
 */
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public Vector3 normalized
        {
            get { float m = magnitude; return m > 1e-5f ? this / m : zero; }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

        /// <summary>Equal within a tiny tolerance (a hundred-thousandth of a unit apart).</summary>
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp01(t);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        /// <summary>Moves at most maxDistanceDelta toward target, landing exactly on it.</summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 resto = target - current;
            float distancia = resto.magnitude;
            if (distancia <= maxDistanceDelta || distancia == 0) return target;
            return current + resto / distancia * maxDistanceDelta;
        }

        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        /// <summary>
        /// This constructor is internal, so scripts cannot build a Quaternion from four components;
        /// Unity's is public.
        /// </summary>
        internal Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        /// <summary>Rotates z degrees around Z, then x around X, then y around Y.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return Producto(Eje(0, 1, 0, y), Producto(Eje(1, 0, 0, x), Eje(0, 0, 1, z)));
        }

        public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

        /// <summary>Clamped, along the shorter way, and normalised.</summary>
        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
        {
            t = Mathf.Clamp01(t);
            float signo = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
            Quaternion q = new Quaternion(a.x + (signo * b.x - a.x) * t, a.y + (signo * b.y - a.y) * t,
                a.z + (signo * b.z - a.z) * t, a.w + (signo * b.w - a.w) * t);
            float m = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            // v + 2w(u x v) + 2u x (u x v), with u the vector part.
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = Cruz(u, v) * 2;
            return v + t * q.w + Cruz(u, t);
        }

        /// <summary>Each angle in 0 to 360.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                double m12 = 2 * (y * z - w * x);
                double ax, ay, az;
                if (Math.Abs(m12) < 0.999999)
                {
                    ax = Math.Asin(-m12);
                    ay = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                    az = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                }
                else
                {
                    ax = m12 < 0 ? Math.PI / 2 : -Math.PI / 2;
                    ay = Math.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
                    az = 0;
                }
                return new Vector3(Grados(ax), Grados(ay), Grados(az));
            }
        }

        internal Quaternion Inversa() { return new Quaternion(-x, -y, -z, w); }

        static float Grados(double radianes)
        {
            double g = radianes * 180 / Math.PI % 360;
            if (g < 0) g += 360;
            return g >= 359.9999 ? 0 : (float)g;
        }

        static Quaternion Eje(float ax, float ay, float az, float grados)
        {
            double mitad = grados * Math.PI / 360;
            float s = (float)Math.Sin(mitad);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(mitad));
        }

        static Quaternion Producto(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        static Vector3 Cruz(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        /// <summary>
        /// This constructor is internal, so scripts can only use the named colours and Lerp;
        /// Unity's Color(r, g, b, a) constructor is public.
        /// </summary>
        internal Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
        public static Color blue { get { return new Color(0, 0, 1, 1); } }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color black { get { return new Color(0, 0, 0, 1); } }
        public static Color clear { get { return new Color(0, 0, 0, 0); } }

        public static Color Lerp(Color a, Color b, float t)
        {
            t = Mathf.Clamp01(t);
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }
    }

    public static class Mathf
    {
        public const float Rad2Deg = (float)(180 / Math.PI);
        public const float Infinity = float.PositiveInfinity;

        public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }

        public static float Abs(float f) { return Math.Abs(f); }

        /// <summary>
        /// Internal here, so scripts cannot call it; Unity's Mathf.Clamp01 is public.
        /// </summary>
        internal static float Clamp01(float t) { return t < 0 ? 0 : t > 1 ? 1 : t; }

        /// <summary>
        /// Eases an angle toward target by the shorter way with a critically damped spring, over
        /// about smoothTime seconds, one Time.deltaTime step per call.
        /// </summary>
        public static float SmoothDampAngle(float current, float target, ref float currentVelocity, float smoothTime)
        {
            float dt = Time.deltaTime;
            float delta = (target - current) % 360;
            if (delta > 180) delta -= 360;
            if (delta < -180) delta += 360;
            target = current + delta;

            float omega = 2 / Math.Max(0.0001f, smoothTime);
            float k = omega * dt;
            float decay = 1 / (1 + k + 0.48f * k * k + 0.235f * k * k * k);
            float cambio = current - target;
            float temp = (currentVelocity + omega * cambio) * dt;
            currentVelocity = (currentVelocity - omega * temp) * decay;
            float salida = target + (cambio + temp) * decay;
            // No overshoot past the target.
            if (target - current > 0 == salida > target)
            {
                salida = target;
                currentVelocity = 0;
            }
            return salida;
        }

        /// <summary>Smooth gradient noise of about 0 to 1.</summary>
        public static float PerlinNoise(float x, float y)
        {
            int x0 = (int)Math.Floor(x), y0 = (int)Math.Floor(y);
            float fx = x - x0, fy = y - y0;
            float u = Suave(fx), v = Suave(fy);
            float abajo = Interpolar(Gradiente(x0, y0, fx, fy), Gradiente(x0 + 1, y0, fx - 1, fy), u);
            float arriba = Interpolar(Gradiente(x0, y0 + 1, fx, fy - 1), Gradiente(x0 + 1, y0 + 1, fx - 1, fy - 1), u);
            // The result is clamped to 0 to 1, whereas Unity's PerlinNoise can return values
            // slightly outside that range.
            return Clamp01(0.5f + 0.7f * Interpolar(abajo, arriba, v));
        }

        static float Suave(float t) { return t * t * t * (t * (t * 6 - 15) + 10); }

        static float Interpolar(float a, float b, float t) { return a + (b - a) * t; }

        static float Gradiente(int ix, int iy, float dx, float dy)
        {
            uint h = unchecked((uint)(ix * 374761393 + iy * 668265263));
            h = unchecked((h ^ (h >> 13)) * 1274126177);
            double angulo = (h & 0xFFFF) / 65536.0 * 2 * Math.PI;
            return (float)(Math.Cos(angulo) * dx + Math.Sin(angulo) * dy);
        }
    }

    public static class Random
    {
        static readonly System.Random azar = new System.Random();

        /// <summary>An int from min up to but not including max.</summary>
        public static int Range(int min, int max) { return max > min ? azar.Next(min, max) : min; }
    }
}
