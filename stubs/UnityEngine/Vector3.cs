// Stand-in for the Unity engine, not Unity itself: vectors, time, keys and random numbers, with
// only the members that the scripts in src/ and the example call.
using System.Collections.Generic;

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

        public Vector3(float x, float y) : this(x, y, 0) { }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        /// <summary>0 is x, 1 is y, 2 is z: the physics works one axis at a time.</summary>
        internal float this[int axis]
        {
            get { return axis == 0 ? x : axis == 1 ? y : z; }
            set { if (axis == 0) x = value; else if (axis == 1) y = value; else z = value; }
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>The frame's seconds times timeScale, set when the frame begins.</summary>
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { A, D, Space }

    public static class Input
    {
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();

        /// <summary>True only in the frame in which the key went down.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }
    }

    public static class Random
    {
        static System.Random numbers = new System.Random();

        /// <summary>An int from min, inclusive, to max, exclusive, in either order: Range(0, -100) is 0 to -99.</summary>
        public static int Range(int min, int max)
        {
            return min <= max ? numbers.Next(min, max) : min - numbers.Next(0, min - max);
        }
    }
}
