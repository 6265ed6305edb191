// Stand-in for UnityEngine.Mathf and Random: float math as Unity rounds and clamps it; Random on a seedable generator.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Float helpers that round and clamp as Unity does, plus a Random backed by System.Random.
    /// </summary>
    public static class Mathf
    {
        public const float PI = 3.14159274f;
        public const float Deg2Rad = PI / 180f;
        public const float Rad2Deg = 57.29578f;

        public static float Abs(float f) { return Math.Abs(f); }
        public static int Abs(int v) { return Math.Abs(v); }
        public static float Sign(float f) { return f >= 0 ? 1f : -1f; }
        public static float Min(float a, float b) { return a < b ? a : b; }
        public static int Min(int a, int b) { return a < b ? a : b; }
        public static float Max(float a, float b) { return a > b ? a : b; }
        public static int Max(int a, int b) { return a > b ? a : b; }
        public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
        public static int Clamp(int v, int min, int max) { return v < min ? min : v > max ? max : v; }
        public static float Clamp01(float v) { return v < 0 ? 0 : v > 1 ? 1 : v; }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
        public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
        public static float Sin(float f) { return (float)Math.Sin(f); }
        public static float Cos(float f) { return (float)Math.Cos(f); }
        public static float Tan(float f) { return (float)Math.Tan(f); }
        public static float Asin(float f) { return (float)Math.Asin(f); }
        public static float Acos(float f) { return (float)Math.Acos(f); }
        public static float Atan(float f) { return (float)Math.Atan(f); }
        public static float Ceil(float f) { return (float)Math.Ceiling(f); }
        public static float Round(float f) { return (float)Math.Round(f); }
        public static int RoundToInt(float f) { return (int)Math.Round(f); }
    }

    public static class Random
    {
        static System.Random rng = new System.Random();

        /// <summary>
        /// The sequence comes from System.Random, so a seed gives different numbers here than the
        /// same seed in Unity.
        /// </summary>
        public static void InitState(int seed) { rng = new System.Random(seed); }
        /// <summary>A float in [min, max], both ends included.</summary>
        public static float Range(float min, float max) { return min + (max - min) * (float)(rng.Next() / (double)(int.MaxValue - 1)); }
        /// <summary>An int in [min, max), max excluded; min when max &lt;= min.</summary>
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
    }
}
