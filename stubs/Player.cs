// Stand-in for the Unity engine's player (UnityEngine): it holds the scene, runs the scripts'
// messages frame by frame, checks triggers, loads levels, and serves time, input, resources and
// saved preferences. The host registers the levels, builds their objects and feeds the input.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        /// <summary>The host's level builders, by build index.</summary>
        public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
        public static string resources = Path.Combine(AppContext.BaseDirectory, "Resources");
        public static bool quit;
        /// <summary>The GUI items of the last frame.</summary>
        public static readonly List<(string kind, string label, Rect rect)> drawn = new List<(string, string, Rect)>();
        public static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static int? pending;
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static int frame;
        static float fixedTime;

        /// <summary>Clears the scene, keeping statics, and runs the level's builder.</summary>
        public static void Load(int level)
        {
            scene.Clear();
            coroutines.Clear();
            loads.Clear();
            pending = null;
            Debug.Log("level " + level);
            levels[level]();
        }

        /// <summary>Keeps an object and its children out of the scene, for Instantiate to copy.</summary>
        public static GameObject Prefab(GameObject obj)
        {
            scene.Remove(obj);
            foreach (Transform child in obj.transform) Prefab(child.gameObject);
            return obj;
        }

        public static void Frame()
        {
            frame++;
            // Every frame counts as a fixed 1/60 s times timeScale, unlike Unity, where deltaTime
            // is the measured length of the previous frame.
            Time.deltaTime = Time.timeScale / 60;
            Time.time += Time.deltaTime;
            for (List<MonoBehaviour> fresh; (fresh = Scripts(s => !s.awake)).Count > 0;)
            {
                foreach (var s in fresh) { s.awake = true; Send(s, "Awake"); }
                foreach (var s in fresh)
                {
                    s.started = true;
                    if (Send(s, "Start") is IEnumerator routine) s.StartCoroutine(routine);
                }
            }
            for (fixedTime += Time.deltaTime; fixedTime >= 0.02f - 1e-5f; fixedTime -= 0.02f)
            {
                SendAll("FixedUpdate");
                Triggers();
            }
            SendAll("Update");
            foreach (var c in coroutines.ToArray()) if (c.frame != frame) Step(c);
            coroutines.RemoveAll(c => c.done);
            foreach (var o in scene.ToArray()) if (o.activeInHierarchy) o.GetComponent<Animator>()?.Step();
            SendAll("LateUpdate");
            drawn.Clear();
            foreach (var s in Scripts(s => s.started)) { GUI.Reset(); Send(s, "OnGUI"); }
            Input.keys.Clear();
            Input.touch = null;
            Input.click = null;
            foreach (var o in destroyed) Remove(o);
            destroyed.Clear();
            foreach (var op in loads) if (++op.steps == 10) pending = op.level;
            loads.RemoveAll(op => op.isDone);
            if (pending is int level) Load(level);
        }

        static void Remove(GameObject obj)
        {
            obj.transform.parent = null;
            foreach (Transform child in obj.transform) Remove(child.gameObject);
            scene.Remove(obj);
        }

        static List<MonoBehaviour> Scripts(Func<MonoBehaviour, bool> which) =>
            scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(which).ToList();

        static void SendAll(string message)
        {
            foreach (var s in Scripts(s => s.started)) if (s.gameObject.activeInHierarchy) Send(s, message);
        }

        /// <summary>Calls a script's message method, public or not, if it has one; a script's
        /// exception is printed and the frame goes on, as the engine does.</summary>
        static object Send(Component script, string message, params object[] args)
        {
            var key = (script.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { return method?.Invoke(script, args); }
            catch (TargetInvocationException e) { Report(e.InnerException, key.Item1.Name + "." + message); return null; }
        }

        static void Report(Exception e, string where) => Debug.Log(e.GetType().Name + ": " + e.Message + " in " + where);

        /// <summary>Runs the routine to its first yield now, and on from there in later frames.</summary>
        internal static Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { routine = routine, frame = frame };
            Step(c);
            if (!c.done) coroutines.Add(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (c.wait is Coroutine inner && !inner.done || c.wait is AsyncOperation op && !op.isDone) return;
            try
            {
                if (c.routine.MoveNext()) c.wait = c.routine.Current;
                else c.done = true;
            }
            catch (Exception e) { c.done = true; Report(e, c.routine.GetType().Name); }
        }

        /// <summary>Sends OnTriggerEnter to the scripts of both objects when two boxes start to overlap.</summary>
        static void Triggers()
        {
            // Any two colliders on different active objects raise OnTriggerEnter here, and no stay
            // or exit message is sent; in Unity at least one collider must be marked as a trigger.
            var boxes = scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    Collider a = boxes[i], b = boxes[j];
                    if (a.gameObject == b.gameObject || !Overlap(a, b) || !now.Add((a, b)) || touching.Contains((a, b))) continue;
                    foreach (var s in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(s, "OnTriggerEnter", b);
                    foreach (var s in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(s, "OnTriggerEnter", a);
                }
            touching = now;
        }

        static bool Overlap(Collider a, Collider b)
        {
            // Boxes stay aligned to the world axes and ignore rotation and scale, unlike Unity's
            // box colliders, which turn and grow with their transform.
            Vector3 d = a.transform.position + a.center - b.transform.position - b.center, s = a.size + b.size;
            return Math.Abs(d.x) * 2 < s.x && Math.Abs(d.y) * 2 < s.y && Math.Abs(d.z) * 2 < s.z;
        }

        /// <summary>Copies an object with its children and components; references inside the copy
        /// point at the copy.</summary>
        internal static GameObject Instantiate(GameObject original, Vector3 position)
        {
            var copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var copy = Copy(original, null, copies);
            foreach (var component in copies.Values.OfType<Component>())
                for (var type = component.GetType(); type != typeof(Object); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(component) is object value && copies.TryGetValue(value, out var mapped)) field.SetValue(component, mapped);
            copy.name += "(Clone)";
            // Only the position is set, and the copy keeps the original's angles, because
            // Object.Instantiate drops its rotation; Unity applies the rotation it is given.
            copy.transform.position = position;
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<object, object> copies)
        {
            var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.eulerAngles = original.transform.eulerAngles;
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (var component in original.components)
            {
                var c = component.Copy();
                if (c is MonoBehaviour script) script.awake = script.started = false;
                copy.components.Add(c);
                copies[component] = c;
            }
            foreach (Transform child in original.transform) Copy(child.gameObject, copy.transform, copies);
            return copy;
        }
    }

    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 800 by 1280 screen, unlike Unity, which reports the real display or window size.
        /// </summary>
        public static int width => 800;
        public static int height => 1280;
    }

    public enum KeyCode { Escape }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>The host sets the frame's keys, touch and GUI click; the player clears them after the frame.</summary>
    public static class Input
    {
        public static Vector3 acceleration { get; set; }
        public static readonly HashSet<string> keys = new HashSet<string>();
        /// <summary>Touch 0, in screen pixels from the bottom left.</summary>
        public static Touch? touch;
        /// <summary>The GUI click, in screen pixels from the top left.</summary>
        public static Vector2? click;
        /// <summary>
        /// At most one touch, and GetTouch ignores its index, unlike Unity, which tracks every
        /// finger.
        /// </summary>
        public static int touchCount => touch == null ? 0 : 1;
        public static Touch GetTouch(int index) => touch.Value;
        public static bool GetKeyDown(string name) => keys.Contains(name);
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key.ToString().ToLowerInvariant());
    }

    public class AsyncOperation
    {
        internal int level, steps;
        public bool isDone => steps >= 10;
        public float progress => steps / 10f;
    }

    public static class Application
    {
        public static void LoadLevel(int index) => Player.pending = index;

        /// <summary>Progress rises 0.1 a frame; the level loads at the end of the frame it reaches 1.</summary>
        public static AsyncOperation LoadLevelAsync(int index)
        {
            var op = new AsyncOperation { level = index };
            Player.loads.Add(op);
            return op;
        }

        public static void Quit() => Player.quit = true;
        /// <summary>
        /// Only logs the request and writes no file, unlike Unity, which saves an image.
        /// </summary>
        public static void CaptureScreenshot(string filename) => Debug.Log("screenshot asked for: " + filename);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Textures are the PNG files under the resources folder, sized from their headers.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Texture2D> loaded = new Dictionary<string, Texture2D>();

        /// <summary>
        /// Only PNG textures load, sized from the width and height at bytes 16 and 20 of the
        /// header; Unity loads any asset type from a Resources folder.
        /// </summary>
        public static Object Load(string path)
        {
            if (loaded.TryGetValue(path, out var texture)) return texture;
            var file = Path.Combine(Player.resources, path + ".png");
            if (!File.Exists(file)) return null;
            var header = new byte[24];
            using (var stream = File.OpenRead(file)) stream.ReadExactly(header);
            return loaded[path] = new Texture2D
            {
                name = path,
                width = BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(16)),
                height = BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(20)),
            };
        }

        /// <summary>Every texture directly in the folder, by file name.</summary>
        public static Object[] LoadAll(string path, Type systemTypeInstance) =>
            Directory.GetFiles(Path.Combine(Player.resources, path), "*.png").OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => Load(path + "/" + Path.GetFileNameWithoutExtension(f))).ToArray();

        /// <summary>Textures here hold no pixels, so there is nothing to free.</summary>
        public static void UnloadAsset(Object assetToUnload) { }
    }

    /// <summary>Saved as "key TAB value" lines in the file the host names.</summary>
    public static class PlayerPrefs
    {
        static string file;
        static Dictionary<string, string> values = new Dictionary<string, string>();

        public static string path
        {
            get => file;
            set
            {
                file = value;
                values = File.Exists(value) ? File.ReadAllLines(value).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) ? int.Parse(v) : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) =>
            values.TryGetValue(key, out var v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, value.ToString(CultureInfo.InvariantCulture));

        static void Set(string key, string value)
        {
            values[key] = value;
            // Each set rewrites the whole file at once; Unity keeps changes in memory until
            // PlayerPrefs.Save or a normal quit.
            File.WriteAllLines(file, values.Select(p => p.Key + "\t" + p.Value));
        }
    }
}
