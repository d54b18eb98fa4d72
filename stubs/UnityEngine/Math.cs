// Stand-in for the Unity engine's math types (Vector2, Vector3, Mathf, Random): only the members that the
// game's scripts, the example and the tests call. Not the engine.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero { get { return new Vector2(0f, 0f); } }

        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }

        public override string ToString() { return string.Format("({0:F2}, {1:F2})", x, y); }
    }

    /// <summary>
    /// This struct has no == operator. Unity's Vector3 == treats vectors a tiny distance apart as
    /// equal, while Equals here compares the three floats exactly, so an asserted position must
    /// match to the last bit.
    /// </summary>
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
        public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
        public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

        public float sqrMagnitude { get { return x * x + y * y + z * z; } }
        public float magnitude { get { return (float)System.Math.Sqrt(sqrMagnitude); } }
        public Vector3 normalized { get { var m = magnitude; return m > 1e-5f ? this / m : zero; } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

        public static float SqrMagnitude(Vector3 a) { return a.sqrMagnitude; }
        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
        public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return a + (b - a) * Mathf.Clamp01(t);
        }

        // The angle in degrees between two directions, 0 to 180.
        public static float Angle(Vector3 from, Vector3 to)
        {
            var denominator = from.magnitude * to.magnitude;
            if(denominator < 1e-15f)
                return 0f;
            return (float)(System.Math.Acos(Mathf.Clamp(Dot(from, to) / denominator, -1f, 1f)) * 180.0 / System.Math.PI);
        }

        public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
        // Eases between two angles in degrees the short way round, across 0/360 where that is shorter.
        public static float LerpAngle(float a, float b, float t) { return a + (((b - a) % 360f + 540f) % 360f - 180f) * Clamp01(t); }
        public static float Clamp(float value, float min, float max) { return value < min ? min : (value > max ? max : value); }
        public static float Clamp01(float value) { return Clamp(value, 0f, 1f); }
        public static float Sqrt(float f) { return (float)System.Math.Sqrt(f); }
    }

    public static class Random
    {
        /// <summary>
        /// Values come from System.Random, so a seed given to InitState yields other numbers than
        /// Unity's own generator gives for the same seed.
        /// </summary>
        private static System.Random _random = new System.Random();

        // Seeds the generator, for a repeatable run.
        public static void InitState(int seed) { _random = new System.Random(seed); }

        // A random point inside a sphere of radius 1.
        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    var point = new Vector3((float)_random.NextDouble() * 2f - 1f, (float)_random.NextDouble() * 2f - 1f, (float)_random.NextDouble() * 2f - 1f);
                    if(point.sqrMagnitude <= 1f)
                        return point;
                }
            }
        }
    }
}
