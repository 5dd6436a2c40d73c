// Stand-in for the Unity engine (UnityEngine): a plain replacement with only the members that the
// game's scripts call, so that they build and run outside Unity. Nothing is drawn or played; the
// frames are run by FrameLoop (FrameLoop.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;
        /// <summary>A component's name is its GameObject's.</summary>
        public string name
        {
            get { return this is Component c ? c.gameObject.objectName : objectName; }
            set { if (this is Component c) c.gameObject.objectName = value; else objectName = value; }
        }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !(o == null); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
        internal Object Clone() { return (Object)MemberwiseClone(); }

        /// <summary>Copies the object with its children and components.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Copy(original, null);
            copy.name = original.name + "(Clone)";
            // The rotation argument is ignored here, while Unity sets the copy's rotation from it.
            copy.transform.position = position;
            FrameLoop.Awaken(copy);
            return copy;
        }

        static GameObject Copy(GameObject source, Transform parent)
        {
            GameObject copy = new GameObject(source.name);
            copy.active = source.active;
            copy.transform.SetParent(parent);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                // The clone is a shallow field copy, so its fields still point at the original's
                // objects; Unity's Instantiate instead points references inside the copied
                // hierarchy at the new copies.
                Component clone = (Component)c.Clone();
                clone.go = copy;
                if (clone is MonoBehaviour b) { b.awoken = false; b.started = false; }
                copy.components.Add(clone);
            }
            for (int i = 0; i < source.transform.childCount; i++)
            {
                Copy(source.transform.GetChild(i).gameObject, copy.transform);
            }
            return copy;
        }

        /// <summary>Destroyed at the end of the frame.</summary>
        public static void Destroy(Object obj) { FrameLoop.destroyQueue.Add(obj); }
        public static void DestroyImmediate(Object obj) { FrameLoop.DestroyNow(obj); }
        public static void DontDestroyOnLoad(Object obj)
        {
            Transform t = obj is Component c ? c.transform : ((GameObject)obj).transform;
            while (t.parent != null) t = t.parent;
            FrameLoop.kept.Add(t.gameObject);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            Transform t = new Transform();
            t.go = this;
            components.Add(t);
            FrameLoop.objects.Add(this);
        }
        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            active = value;
            // Neither SetActive nor the enabled field sends OnEnable or OnDisable in this stub, as
            // Unity does.
            FrameLoop.Awaken(this);
        }
        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t) return t;
            }
            return default(T);
        }
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.go = this;
            components.Add(c);
            FrameLoop.Awaken(this);
            return c;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        internal Vector3 localPosition;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            // World position is the sum of the parents' offsets only; Unity also applies each
            // parent's rotation and scale.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }
        public Transform parent { get { return parentTransform; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        /// <summary>Keeps the world position, as Unity does by default.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            position = world;
        }
        public void SetSiblingIndex(int index)
        {
            // A root object has no parent list here, so the call throws, while Unity reorders the
            // scene's root objects.
            List<Transform> list = parentTransform.children;
            list.Remove(this);
            list.Insert(Math.Clamp(index, 0, list.Count), this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        /// <summary>Runs the body to its first yield at once; FrameLoop resumes it.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) { return FrameLoop.StartCoroutine(this, routine); }
        public void StopAllCoroutines() { FrameLoop.coroutines.RemoveAll(c => c.owner == this); }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int frame;
        internal float resumeAt;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
        /// <summary>
        /// Both give the same empty value and Euler ignores its angles, unlike Unity, where
        /// identity is (0,0,0,1) and Euler builds a rotation.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z) { return new Quaternion(); }
    }

    public struct Color
    {
        public static Color clear { get { return new Color(); } }
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }

    /// <summary>There is no sound device: nothing is heard.</summary>
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) { }
    }

    public static class Time
    {
        /// <summary>
        /// Time moves 0.02 per counted frame, not with real elapsed time as in Unity: after 50
        /// frames it reads 1.
        /// </summary>
        public static float time { get { return FrameLoop.frameCount * FrameLoop.FrameTime; } }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed size, while Unity reports the real screen or window.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static KeyCode? pressed;
        /// <summary>For the host: the key is down (and released) during the next frame only.</summary>
        public static void Press(KeyCode key) { pressed = key; }
        public static bool GetKey(string name) { return pressed != null && pressed.ToString().ToLowerInvariant() == name; }
        public static bool GetKeyDown(KeyCode key) { return pressed == key; }
        /// <summary>
        /// Down and up report the same frame here; in Unity a key's up comes on a later frame than
        /// its down.
        /// </summary>
        public static bool GetKeyUp(KeyCode key) { return pressed == key; }
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        /// <summary>The save folder; the host may point it elsewhere.</summary>
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(dataPath); return dataPath; }
            set { dataPath = value; }
        }
        static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CardTable");
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static void InitState(int seed) { random = new System.Random(seed); }
        /// <summary>min included, max excluded.</summary>
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
    }
}
