// Stand-in for the Unity engine: Mathf, Random, Time, Debug and Screen.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public const float Deg2Rad = (float)(Math.PI / 180);

        public static float Abs(float f) => Math.Abs(f);
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
        public static float Clamp01(float value) => Clamp(value, 0, 1);
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static int RoundToInt(float f) => (int)Math.Round(f);

        public static float InverseLerp(float a, float b, float value)
        {
            return a != b ? Clamp01((value - a) / (b - a)) : 0;
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static float value
        {
            // Draws from System.Random, so the sequence differs from Unity's generator.
            get { return (float)(generator.Next() / (double)(int.MaxValue - 1)); }
        }

        public static float Range(float min, float max)
        {
            return min + value * (max - min);
        }

        public static int Range(int min, int max)
        {
            return max > min ? generator.Next(min, max) : min;
        }
    }

    public static class Time
    {
        internal static double now;
        internal static double realNow;

        public static float timeScale { get; set; } = 1;
        public static float time => (float)now;
        internal static float unscaledTime => (float)realNow;
        internal static int frameCount { get; private set; }

        internal static void Advance(float seconds)
        {
            frameCount++;
            realNow += seconds;
            now += seconds * timeScale;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }

        public static void LogException(Exception exception)
        {
            Console.WriteLine(exception.GetType().Name + ": " + exception.Message);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1920 by 1080, while Unity reports the actual window or display size.
        /// </summary>
        public static int width => 1920;
        public static int height => 1080;
    }
}
