// Stand-in for the Unity engine's math types: only the members the scripts call. Not the engine.
namespace UnityEngine {
    public struct Vector2 {
        public float x;
        public float y;

        public Vector2(float x, float y) {
            this.x = x;
            this.y = y;
        }

        public static float Distance(Vector2 a, Vector2 b) {
            return System.MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
        }
    }

    public struct Vector3 {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 down { get { return new Vector3(0, -1, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }

        public static Vector3 operator *(Vector3 a, float d) {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }
    }

    public static class Mathf {
        public static float Abs(float f) {
            return System.Math.Abs(f);
        }

        /// <summary>
        /// System.Math.Clamp throws when min exceeds max, whereas Unity's Mathf.Clamp never throws.
        /// </summary>
        public static float Clamp(float value, float min, float max) {
            return System.Math.Clamp(value, min, max);
        }
    }

    public static class Random {
        private static System.Random random = new System.Random();

        // The upper bound is excluded, as in Unity's int overload.
        public static int Range(int minInclusive, int maxExclusive) {
            return random.Next(minInclusive, maxExclusive);
        }
    }

    public static class Debug {
        /// <summary>
        /// Writes to standard output, where Unity sends the message to the engine's log.
        /// </summary>
        public static void Log(object message) {
            System.Console.WriteLine(message);
        }
    }
}
