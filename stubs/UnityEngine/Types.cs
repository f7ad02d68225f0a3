// A stand-in for the Unity engine, not the engine: the values, helpers and components that the
// game's scripts use, each with only the members they call.
using System;
using System.Text.Json;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public override string ToString() => $"({x}, {y})";
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public override string ToString() => $"({x}, {y}, {z})";
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        public static void InitState(int seed) => random = new System.Random(seed);

        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Debug
    {
        /// <summary>
        /// Writes one line to standard output, where Unity writes to its console and log.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Input
    {
        /// <summary>
        /// An axis that was never set reads as 0 here, where Unity throws for an axis missing from
        /// its input settings.
        /// </summary>
        public static float GetAxis(string axisName) => Engine.Axes.TryGetValue(axisName, out float value) ? value : 0f;
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) => (int)Math.Round(f);
    }

    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        /// <summary>
        /// System.Text.Json also writes public properties, while Unity's JsonUtility writes only
        /// fields.
        /// </summary>
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Vector3 eulerAngles { get; set; }
    }

    public class Canvas : Behaviour { }

    public class Animator : Behaviour
    {
        public float speed { get; set; } = 1f;
        // Not a Unity member: the state last played.
        public string played { get; private set; }

        public void Play(string stateName) => played = stateName;
    }

    public class Animation : Behaviour
    {
        // Not a Unity member: the clip last played.
        public string played { get; private set; }

        public void Play(string animation) => played = animation;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public bool mute { get; set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public string sortingLayerName { get; set; }
        public bool enabled { get; set; } = true;
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale { get; set; } = 1f;
    }

    public class BoxCollider2D : Behaviour
    {
        public Vector2 size { get; set; }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; set; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
        public int fontSize { get; set; }
    }

    public class Image : Behaviour { }
}
