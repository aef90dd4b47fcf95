// Stand-in for the Unity engine's value types and services, not Unity itself: vectors, colours,
// Mathf as Unity computes it, Screen, Application (Quit, OpenURL and LoadLevel handed to the host),
// Time, PlayerPrefs kept in the file that PLAYERPREFS_FILE names, Debug, Resources, and components
// that hold plain data (Rigidbody, Camera, Renderer, LineRenderer, Animator): no physics,
// rendering or animation.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }

        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }

        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity { get { return new Quaternion { w = 1f }; } }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height); }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

        /// <summary>
        /// Compares the four channels exactly; Unity's Color equality allows a tiny tolerance, so
        /// colours that differ only by rounding are equal there but not here.
        /// </summary>
        public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }

        public static bool operator !=(Color x, Color y) { return !(x == y); }

        public override bool Equals(object obj) { return obj is Color c && c == this; }

        public override int GetHashCode() { return HashCode.Combine(r, g, b, a); }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, LinuxPlayer }

    public enum TextureFormat { RGB24, ARGB32 }

    public static class Mathf
    {
        /// <summary>t is clamped to 0..1, as in Unity.</summary>
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp(t, 0f, 1f); }

        public static float Atan(float f) { return (float)Math.Atan(f); }

        public static float Sqrt(float f) { return (float)Math.Sqrt(f); }

        public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }

        public static float Abs(float f) { return Math.Abs(f); }

        public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }

        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 640;
        public static int height { get; private set; } = 960;

        /// <summary>
        /// The fullscreen flag is ignored and the size changes at once, while Unity applies a
        /// resolution change only after the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Application
    {
        /// <summary>
        /// Always reports LinuxPlayer, whatever the host runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        public static void OpenURL(string url)
        {
            if (Engine.UrlOpener != null) Engine.UrlOpener(url); else Debug.Log("OpenURL " + url);
        }

        public static void Quit() { Engine.QuitRequested = true; }

        /// <summary>The level loads at the end of the current frame.</summary>
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Write(message?.ToString()); }

        public static void LogError(object message) { Engine.Write("Error: " + message); }

        public static void LogException(Exception exception) { Engine.Write("Exception: " + exception); }
    }

    /// <summary>Kept as JSON in the file that the PLAYERPREFS_FILE environment variable names, written
    /// when a value changes; without it the values last only while the process runs.</summary>
    public static class PlayerPrefs
    {
        public const string FileVariable = "PLAYERPREFS_FILE";
        static string loadedFrom;
        static Dictionary<string, string> values = new Dictionary<string, string>();

        static Dictionary<string, string> Values {
            get {
                string path = Environment.GetEnvironmentVariable(FileVariable) ?? string.Empty;
                if (path != loadedFrom) {
                    loadedFrom = path;
                    values = path != string.Empty && File.Exists(path)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }

        static string Get(string key, char type)
        {
            return Values.TryGetValue(key, out string v) && v[0] == type ? v.Substring(2) : null;
        }

        static void Set(string key, char type, string value)
        {
            string stored = type + ":" + value;
            if (Values.TryGetValue(key, out string before) && before == stored) return;
            values[key] = stored;
            if (loadedFrom != string.Empty) File.WriteAllText(loadedFrom, JsonSerializer.Serialize(values));
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static int GetInt(string key) { return int.Parse(Get(key, 'i') ?? "0", CultureInfo.InvariantCulture); }

        public static float GetFloat(string key) { return float.Parse(Get(key, 'f') ?? "0", CultureInfo.InvariantCulture); }

        public static string GetString(string key) { return Get(key, 's') ?? string.Empty; }

        public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }

        public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }

        public static void SetString(string key, string value) { Set(key, 's', value); }
    }

    /// <summary>Loads images shipped in a Resources folder beside the program.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            if (!File.Exists(file)) return null;
            // A PNG gives its width and height as big-endian integers at bytes 16 and 20.
            byte[] png = File.ReadAllBytes(file);
            Texture2D texture = new Texture2D(png[18] << 8 | png[19], png[22] << 8 | png[23], TextureFormat.ARGB32, false);
            // Only a Sprite or a Texture2D is produced; for a type such as Material the cast gives
            // null, where Unity would load an asset of that type.
            Object asset = typeof(T) == typeof(Sprite) ? texture.ToSpriteAsset() : texture;
            asset.name = path;
            return asset as T;
        }
    }

    public class Material : Object
    {
        public Color color;
    }

    public class Texture2D : Object
    {
        public int width { get; }
        public int height { get; }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }

        /// <summary>
        /// Does nothing and reads no pixels, whereas Unity copies the given screen area into the
        /// texture.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }

        public void Apply() { }

        internal Sprite ToSpriteAsset() { return Sprite.Create(this, new Rect(0f, 0f, width, height), new Vector2(0.5f, 0.5f)); }
    }

    public class Sprite : Object
    {
        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { rect = rect };
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity, inertiaTensor, position;
        public Quaternion inertiaTensorRotation = Quaternion.identity, rotation = Quaternion.identity;
        public float drag, angularDrag;
        public bool isKinematic;
    }

    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
        public float orthographicSize = 5f;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class LineRenderer : Renderer
    {
        public readonly Vector3[] positions = new Vector3[2];

        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
    }

    /// <summary>Records triggers and bools; reports the state that the host gives it.</summary>
    public class Animator : Behaviour
    {
        public string state = string.Empty;
        public readonly List<string> triggers = new List<string>();
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        /// <summary>
        /// The layer index is ignored and the state is whatever the host put in state; Unity
        /// reports the state that the animator controller is in on that layer.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }

        public void SetTrigger(string name) { triggers.Add(name); }

        public void SetBool(string name, bool value) { bools[name] = value; }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;

        public AnimatorStateInfo(string state) { this.state = state; }

        public bool IsName(string name) { return state == name; }
    }
}
