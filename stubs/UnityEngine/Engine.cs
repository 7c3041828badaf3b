// A stand-in for the Unity engine, not the engine: the static services and values that src/
// uses. The host sets isPlaying and deltaTime itself; there is no player loop and no renderer.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red
        {
            get { return new Color(1f, 0f, 0f, 1f); }
        }

        public static Color green
        {
            get { return new Color(0f, 1f, 0f, 1f); }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public static class Application
    {
        private static string _persistentDataPath;

        /// <summary>
        /// False until the host starts playing.
        /// </summary>
        public static bool isPlaying { get; set; }

        /// <summary>
        /// A per-user folder named after the running program, created when first asked for, unless
        /// the host sets another.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                if (_persistentDataPath == null)
                {
                    _persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), Assembly.GetEntryAssembly().GetName().Name);
                    Directory.CreateDirectory(_persistentDataPath);
                }

                return _persistentDataPath;
            }
            set { _persistentDataPath = value; }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Seconds since the last frame; the host sets it each frame.
        /// </summary>
        public static float deltaTime { get; set; }
    }

    public static class Mathf
    {
        public static int RoundToInt(float f)
        {
            return (int) Math.Round(f);
        }
    }

    public static class Random
    {
        private static readonly System.Random _random = new System.Random();

        /// <summary>
        /// The upper bound is excluded, as in Unity's int overload.
        /// </summary>
        public static int Range(int min, int max)
        {
            return _random.Next(min, max);
        }
    }

    public static class QualitySettings
    {
        private static int _level;

        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            _level = index;
        }

        public static int GetQualityLevel()
        {
            return _level;
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }

        /// <summary>
        /// Draws nothing: there is no renderer.
        /// </summary>
        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }
    }

    public static class Physics
    {
        /// <summary>
        /// True when a collider on an active object of a layer in layerMask stands, by its
        /// position, within radius of position.
        /// </summary>
        public static bool CheckSphere(Vector3 position, float radius, int layerMask)
        {
            return GameObject.all.Any(o => o.activeSelf && (layerMask & (1 << o.layer)) != 0 && o.GetComponent<Collider>() != null && distance(o.transform.position, position) <= radius);
        }

        private static float distance(Vector3 a, Vector3 b)
        {
            float x = a.x - b.x;
            float y = a.y - b.y;
            float z = a.z - b.z;
            return (float) Math.Sqrt(x * x + y * y + z * z);
        }
    }
}
