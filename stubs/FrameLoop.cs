// Stand-in for the Unity engine's player loop: runs the frames of the scripts outside Unity.
// Each Step is one frame: Start of behaviours that became active, then FixedUpdate and Update of
// each active behaviour in turn, due coroutines, deferred destroys, a pending scene load, then
// Time.time moves on by FrameTime. Scenes are built by code registered under their names (see MainPlayScene.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class FrameLoop
    {
        public const float FrameTime = 0.02f;
        internal static int frameCount;
        /// <summary>The last scene loaded, or null.</summary>
        public static string sceneName;
        /// <summary>Exceptions thrown by a script's message or coroutine, as Unity logs them.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static string pendingScene;

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        /// <summary>Loads the scene at the end of the frame, or at once between frames.</summary>
        public static void LoadLevel(string name) { pendingScene = name; }

        /// <summary>
        /// Runs a handler of a tap or button as Unity's event system does: an exception is logged
        /// and the frames go on.
        /// </summary>
        public static void Click(Action handler)
        {
            try
            {
                handler();
            }
            catch (Exception e)
            {
                Report(e);
            }
        }

        /// <summary>Destroys every object and forgets the frames: a fresh engine.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) DestroyNow(go);
            kept.Clear();
            destroyQueue.Clear();
            coroutines.Clear();
            Errors.Clear();
            Input.pressed = null;
            pendingScene = null;
            sceneName = null;
            frameCount = 0;
        }

        public static void Step()
        {
            LoadPendingScene();
            List<MonoBehaviour> behaviours = Behaviours();
            // Those switched on by another's Start start on the next frame.
            foreach (MonoBehaviour b in behaviours.FindAll(b => !b.started && Live(b)))
            {
                if (!Live(b)) continue;
                b.started = true;
                Send(b, "Start");
            }
            foreach (MonoBehaviour b in behaviours)
            {
                if (b.started && Live(b)) Send(b, "FixedUpdate");
                if (b.started && Live(b)) Send(b, "Update");
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!coroutines.Contains(c)) continue;
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
                else if (frameCount > c.frame && Time.time >= c.resumeAt - 0.0001f) Resume(c);
            }
            foreach (Object o in destroyQueue.ToArray()) DestroyNow(o);
            destroyQueue.Clear();
            Input.pressed = null;
            LoadPendingScene();
            frameCount++;
        }

        static void LoadPendingScene()
        {
            if (pendingScene == null) return;
            string name = pendingScene;
            pendingScene = null;
            foreach (GameObject go in objects.ToArray())
            {
                if (go.transform.parent == null && !kept.Contains(go)) DestroyNow(go);
            }
            sceneName = name;
            if (scenes.TryGetValue(name, out Action build)) build();
        }

        static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in objects)
            {
                foreach (Component c in go.components) if (c is MonoBehaviour b) list.Add(b);
            }
            return list;
        }

        /// <summary>Awake of each behaviour under go that is active and not yet awake.</summary>
        internal static void Awaken(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour b && !b.awoken)
                {
                    b.awoken = true;
                    Send(b, "Awake");
                }
            }
            foreach (Transform child in go.transform.children.ToArray()) Awaken(child.gameObject);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                go.transform.SetParent(null);
                objects.Remove(go);
                kept.Remove(go);
                foreach (Component c in go.components) c.destroyed = true;
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Resume(c);
            return c;
        }

        static void Resume(Coroutine c)
        {
            bool more;
            try
            {
                more = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Report(e);
                more = false;
            }
            if (!more)
            {
                coroutines.Remove(c);
                return;
            }
            c.frame = frameCount;
            c.resumeAt = Time.time + (c.routine.Current is WaitForSeconds w ? w.seconds : 0f);
        }

        static void Send(MonoBehaviour b, string message)
        {
            MethodInfo m = Message(b.GetType(), message);
            if (m == null) return;
            try
            {
                m.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        static MethodInfo Message(Type type, string name)
        {
            if (messages.TryGetValue((type, name), out MethodInfo found)) return found;
            MethodInfo m = null;
            for (Type t = type; t != null && m == null; t = t.BaseType)
            {
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            }
            messages[(type, name)] = m;
            return m;
        }

        static void Report(Exception e)
        {
            Console.Error.WriteLine(e);
            Errors.Add(e);
        }
    }
}
