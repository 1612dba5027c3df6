// Stand-in for the Unity engine: the host's side. It runs the frames (wake and start, fixed update
// and physics, update, coroutines, destroys and scene loads), and holds the few calls with which
// the example and the tests build scenes, feed input and run time. These calls are not Unity's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameSeconds = 0.02f;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public double resumeAt;
            public int yieldFrame;
            public bool done;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> coroutines = new List<Routine>();
        internal static double now;
        internal static string pendingScene;
        static int frame;
        static readonly List<(Object obj, double due)> doomed = new List<(Object, double)>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>The name of the scene that was loaded last.</summary>
        public static string SceneName { get; private set; }

        /// <summary>Active scene objects, prefabs left out.</summary>
        public static List<GameObject> Objects => objects.FindAll(o => !o.isPrefab && o.activeInHierarchy);

        public static void Register(string sceneName, Action build) { scenes[sceneName] = build; }

        /// <summary>Builds the first scene at once; its objects wake in the next frame.</summary>
        public static void Load(string sceneName)
        {
            SceneName = sceneName;
            scenes[sceneName]();
        }

        /// <summary>Keeps the object out of the frame, to be copied by Instantiate.</summary>
        public static GameObject MakePrefab(GameObject prefab)
        {
            prefab.isPrefab = true;
            return prefab;
        }

        /// <summary>The horizontal axis, held until it is set again.</summary>
        public static void SetAxis(float horizontal) { Input.horizontal = horizontal; }

        /// <summary>A button or key pressed in the next frame only.</summary>
        public static void Press(string buttonOrKey) { Input.pressed.Add(buttonOrKey); }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameSeconds); i > 0; i--) Step();
        }

        /// <summary>Clears every object, coroutine, saved setting, the time and the input.</summary>
        public static void Reset()
        {
            foreach (GameObject o in objects.ToArray()) Kill(o);
            coroutines.Clear();
            doomed.Clear();
            PlayerPrefs.values.Clear();
            Physics2D.contacts.Clear();
            Physics2D.ignored.Clear();
            Input.pressed.Clear();
            Input.horizontal = 0;
            now = frame = 0;
            pendingScene = SceneName = null;
        }

        /// <summary>
        /// Each Step runs FixedUpdate and the physics step exactly once, with Time.deltaTime fixed
        /// at FrameSeconds. Unity instead runs zero or more fixed steps per frame, depending on
        /// elapsed real time.
        /// </summary>
        public static void Step()
        {
            now = frame * (double)FrameSeconds;
            List<MonoBehaviour> live = Behaviours();
            foreach (MonoBehaviour b in live)
                if (!b.awoken && Running(b)) Wake(b);
            foreach (MonoBehaviour b in live)
                if (b.awoken && !b.started && Running(b))
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Running(b)) Call(b, "FixedUpdate", null);
            Physics2D.Step(FrameSeconds);
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Running(b)) Call(b, "Update", null);
            foreach (Routine r in coroutines.ToArray())
            {
                if (r.done || r.yieldFrame >= frame || now < r.resumeAt - 1e-6) continue;
                Advance(r);
            }
            foreach (var d in doomed.ToArray())
                if (now >= d.due - 1e-6)
                {
                    doomed.Remove(d);
                    Kill(d.obj);
                }
            if (pendingScene != null) LoadPending();
            Input.pressed.Clear();
            frame++;
        }

        static void LoadPending()
        {
            string sceneName = pendingScene;
            pendingScene = null;
            if (!scenes.ContainsKey(sceneName))
            {
                Console.Error.WriteLine("Error: scene '" + sceneName + "' is not registered");
                return;
            }
            foreach (GameObject o in objects.ToArray())
                if (!Kept(o)) Kill(o);
            Load(sceneName);
        }

        static bool Kept(GameObject o)
        {
            Transform parent = o.transform.parent;
            return o.kept || (!ReferenceEquals(parent, null) && Kept(parent.gameObject));
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
                if (!o.isPrefab && o.activeInHierarchy)
                    foreach (Component c in o.components)
                        if (c is MonoBehaviour b) list.Add(b);
            return list;
        }

        static bool Running(MonoBehaviour b) => b.enabled && !b.dead && b.gameObject.activeInHierarchy;

        static void Wake(MonoBehaviour b)
        {
            b.awoken = true;
            Call(b, "Awake", null);
        }

        internal static void Message(GameObject target, string message, object argument)
        {
            if (!target.activeInHierarchy) return;
            foreach (Component c in target.components.ToArray())
                if (c is MonoBehaviour b && !b.dead) Call(b, message, argument);
        }

        static void Call(MonoBehaviour b, string message, object argument)
        {
            Type type = b.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
            {
                method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(type, message)] = method;
            }
            if (method == null) return;
            object[] args = method.GetParameters().Length == 1 ? new[] { argument } : null;
            method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Routine { owner = owner, routine = routine };
            coroutines.Add(r);
            Advance(r);
        }

        /// <summary>Runs to the next yield: null waits a frame, WaitForSeconds its time.</summary>
        static void Advance(Routine r)
        {
            if (r.owner.dead || !r.owner.gameObject.activeInHierarchy || !r.routine.MoveNext())
            {
                r.done = true;
                coroutines.Remove(r);
                return;
            }
            // Any yielded value other than WaitForSeconds, including a nested IEnumerator, waits
            // just one frame here. Unity waits for a nested coroutine to finish.
            r.resumeAt = now + (r.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
            r.yieldFrame = frame;
        }

        internal static void StopInactiveCoroutines() => Stop(r => !r.owner.gameObject.activeInHierarchy);

        internal static void StopCoroutine(IEnumerator routine) => Stop(r => r.routine == routine);

        static void Stop(Predicate<Routine> which)
        {
            foreach (Routine r in coroutines.FindAll(which)) r.done = true;
            coroutines.RemoveAll(which);
        }

        internal static void DestroyLater(Object obj, float seconds) { doomed.Add((obj, now + seconds)); }

        static void Kill(Object obj)
        {
            var o = (GameObject)obj;
            if (o.destroyed) return;
            o.destroyed = true;
            objects.Remove(o);
            foreach (Transform child in o.transform.childList.ToArray()) Kill(child.gameObject);
            o.transform.parent = null;
            StopInactiveCoroutines();
        }

        /// <summary>Instantiate: copies the components with their fields; the copy wakes at once.</summary>
        internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.parent = parent;
            var map = new Dictionary<Object, Object> { [original] = copy, [original.transform] = copy.transform };
            var made = new List<(Component from, Component to)>();
            foreach (Component c in original.components)
            {
                if (c is Transform) continue;
                var n = (Component)Activator.CreateInstance(c.GetType());
                n.gameObject = copy;
                copy.components.Add(n);
                map[c] = n;
                made.Add((c, n));
            }
            foreach (var (from, to) in made)
            {
                if (from is Behaviour fromBehaviour) ((Behaviour)to).enabled = fromBehaviour.enabled;
                for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Every field is copied, private ones included, and a List or array is
                        // shared by reference with the original. Unity's Instantiate copies only
                        // serialized fields and gives the copy its own lists and arrays.
                        object value = f.GetValue(from);
                        if (value is Object o && map.TryGetValue(o, out Object mapped)) value = mapped;
                        f.SetValue(to, value);
                    }
            }
            copy.SetActive(original.activeSelf);
            foreach (var (_, to) in made)
                if (to is MonoBehaviour b && Running(b)) Wake(b);
            return copy;
        }
    }
}
