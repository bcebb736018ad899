// Stand-in for the Unity engine (UnityEngine): Time, Input, PlayerPrefs, Application, Screen,
// Debug, Mathf, Random and Physics, as the scripts in src/ call them. Host sets the time and the
// input for each frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Answers the scripts' calls from state that Host keeps and moves on each frame; nothing here
    /// advances time or reads a device.
    /// </summary>
    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        B, G, P, X, Y, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton7
    }

    /// <summary>
    /// Keys, buttons and axes by name (case, spaces and "_" ignored; mouse button n is "mouse n"), held as
    /// Host sets them; down and up compare this frame with the last.
    /// </summary>
    public static class Input
    {
        internal static HashSet<string> held = new HashSet<string>();
        internal static HashSet<string> last = new HashSet<string>();
        internal static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition;

        internal static string Key(string name) => name.Replace(" ", "").Replace("_", "").ToLowerInvariant();

        public static bool GetKey(string name) => held.Contains(Key(name));
        public static bool GetKeyDown(string name) => held.Contains(Key(name)) && !last.Contains(Key(name));
        public static bool GetKeyUp(string name) => !held.Contains(Key(name)) && last.Contains(Key(name));

        public static bool GetKey(KeyCode key) => GetKey(key.ToString());
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString());
        public static bool GetKeyUp(KeyCode key) => GetKeyUp(key.ToString());

        public static bool GetMouseButton(int button) => GetKey("mouse" + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp("mouse" + button);

        /// <summary>
        /// A button is read as the key of the same name, whereas Unity reads the buttons set up in
        /// its Input Manager.
        /// </summary>
        public static bool GetButtonUp(string buttonName) => GetKeyUp(buttonName);

        public static float GetAxis(string axisName) => axes.TryGetValue(Key(axisName), out float v) ? v : 0;
    }

    /// <summary>Kept in PlayerPrefs.txt in Application.persistentDataPath, written by Save.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string File => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (System.IO.File.Exists(File))
                    foreach (string line in System.IO.File.ReadAllLines(File).Where(l => l.Contains('=')))
                        values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
                return values;
            }
        }

        internal static void Forget() => values = null;

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static float GetFloat(string key) => HasKey(key) ? float.Parse(Values[key], CultureInfo.InvariantCulture) : 0;

        public static int GetInt(string key) => HasKey(key) ? (int)float.Parse(Values[key], CultureInfo.InvariantCulture) : 0;

        public static void SetFloat(string key, float value) => Values[key] = value.ToString("R", CultureInfo.InvariantCulture);

        public static void SetInt(string key, int value) => Values[key] = value.ToString(CultureInfo.InvariantCulture);

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            System.IO.File.WriteAllLines(File, Values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Application
    {
        /// <summary>The folder that the setting UNITY_DATA_PATH names, or one in the user's data folder.</summary>
        public static string persistentDataPath => Host.dataPath;

        /// <summary>At the end of the frame every object not kept is destroyed and the level is built.</summary>
        public static void LoadLevel(int index) => Host.pendingLevel = index;

        public static void Quit()
        {
            Host.quit = true;
            PlayerPrefs.Save();
            Console.WriteLine("Application.Quit");
        }
    }

    public static class Screen
    {
        public static bool lockCursor;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message)
        {
            Host.errors.Add(message.ToString());
            Console.WriteLine("Error: " + message);
        }

        /// <summary>
        /// Draws nothing in this stub, unlike Unity, which draws the line in the editor's Scene
        /// view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end)
        {
        }
    }

    public static class Mathf
    {
        public const float Deg2Rad = 0.0174532924f;

        public const float Rad2Deg = 57.29578f;

        public static float Clamp(float value, float min, float max) => Math.Max(min, Math.Min(max, value));

        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);

        public static float Min(float a, float b) => Math.Min(a, b);
    }

    public static class Random
    {
        /// <summary>
        /// Seeded with 0, and Host.Reset seeds it with 0 again, so every run gives the same
        /// numbers; Unity seeds its generator differently at each start.
        /// </summary>
        internal static System.Random source = new System.Random(0);

        /// <summary>From min up to, not including, max.</summary>
        public static int Range(int min, int max) => max <= min ? min : source.Next(min, max);
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
    }

    public static class Physics
    {
        /// <summary>The nearest enabled collider of an active object that the ray meets within the distance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            foreach (Collider c in Host.objects.Where(g => g.activeInHierarchy).Select(g => g.collider).Where(c => c != null && c.enabled))
            {
                Vector3 toCentre = c.transform.position - ray.origin;
                float along = Vector3.Dot(toCentre, ray.direction);
                float missBy = (toCentre - ray.direction * along).magnitude;
                if (missBy > c.radius) continue;
                float hit = along - (float)Math.Sqrt(c.radius * c.radius - missBy * missBy);
                if (hit < 0 || hit > distance || hit >= hitInfo.distance) continue;
                hitInfo = new RaycastHit { collider = c, point = ray.origin + ray.direction * hit, distance = hit };
            }
            return hitInfo.collider != null;
        }
    }
}
