// Stand-in for the Unity engine's object model (UnityEngine): game objects, their transforms and
// the components that the game's scripts use. Nothing is rendered; what the scripts set is kept so
// that the player and its host can show it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Copies a game object with its children and components into the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            Player.Instantiate((GameObject)original, position);

        /// <summary>Removes a game object at the end of the frame.</summary>
        public static void Destroy(Object obj) => Player.destroyed.Add((GameObject)obj);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool active = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Player.scene.Add(this);
        }

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>The first active object in the scene with this name.</summary>
        public static GameObject Find(string name) => Player.scene.Find(o => o.name == name && o.activeInHierarchy);

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public Renderer renderer => GetComponent<Renderer>();
        public bool active { get => gameObject.active; set => gameObject.active = value; }
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal Component Copy() => (Component)MemberwiseClone();
    }

    /// <summary>World position is the parent's position plus the local offset; rotations do not
    /// carry over to children.</summary>
    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 eulerAngles;

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>Setting the parent keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);

        /// <summary>A direct child by name, active or not.</summary>
        public Transform FindChild(string name) => children.Find(c => c.gameObject.name == name);

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    }

    public class MonoBehaviour : Component
    {
        internal bool awake, started;
        public Coroutine StartCoroutine(IEnumerator routine) => Player.StartCoroutine(routine);
        public static void print(object message) => Debug.Log(message);
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal object wait;
        internal bool done;
        internal int frame;
    }

    /// <summary>An axis-aligned box trigger of this size around the position plus center.</summary>
    public class Collider : Component
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class CharacterController : Collider { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public bool isVisible => enabled && gameObject.activeInHierarchy;
    }

    public class MeshRenderer : Renderer { }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Mesh : Object
    {
        Vector3[] points = new Vector3[0];
        public Vector3[] vertices { get => (Vector3[])points.Clone(); set => points = (Vector3[])value.Clone(); }
        /// <summary>Nothing is drawn or culled here, so there are no bounds to refresh.</summary>
        public void RecalculateBounds() { }
    }

    /// <summary>One texture, _MainTex, with its offset and scale on the sheet.</summary>
    public class Material : Object
    {
        public Texture mainTexture;
        public Vector2 mainTextureOffset, mainTextureScale;
        public void SetTextureOffset(string propertyName, Vector2 offset) => mainTextureOffset = offset;
        public void SetTextureScale(string propertyName, Vector2 scale) => mainTextureScale = scale;
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture { }

    /// <summary>Prints what it is asked to play or stop instead of sounding.</summary>
    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; Debug.Log("sound: " + gameObject.name + " play"); }
        public void Stop() { isPlaying = false; Debug.Log("sound: " + gameObject.name + " stop"); }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public struct AnimatorStateInfo
    {
        public int nameHash;
    }

    /// <summary>Bool parameters drive the state: "Base Layer.P" while P is true (the first one set
    /// wins); once none is, the state holds for 0.5 s and then falls back to the default state.</summary>
    public class Animator : Component
    {
        public string defaultState;
        string current;
        float idle;
        readonly List<string> parameters = new List<string>();
        readonly HashSet<string> on = new HashSet<string>();

        public string state => current ?? defaultState;

        public void SetBool(string name, bool value)
        {
            if (!parameters.Contains(name)) parameters.Add(name);
            if (value) on.Add(name); else on.Remove(name);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { nameHash = StringToHash(state) };

        public static int StringToHash(string name)
        {
            int hash = 17;
            foreach (char c in name) hash = hash * 31 + c;
            return hash;
        }

        internal void Step()
        {
            var set = parameters.Find(on.Contains);
            if (set != null) { current = "Base Layer." + set; idle = 0; }
            else if (state != defaultState && (idle += Time.deltaTime) >= 0.5f) { current = null; idle = 0; }
        }
    }
}
