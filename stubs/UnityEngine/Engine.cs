// Stand-in for Unity's player loop and scene loading. Only the host (the example and the tests)
// calls the public members here: register the scene builders, load the first scene, run frames,
// release a key, see that Quit was asked for. The game's scripts never call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public Component owner;
            public IEnumerator body;
            public bool keepsRunning;
            public float wait;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
        static bool building;
        internal static string pendingScene;
        internal static float unscaledDeltaTime;

        /// <summary>Host: Application.Quit was called.</summary>
        public static bool quitRequested;

        /// <summary>Host: the loaded scene and its objects.</summary>
        public static string scene { get; private set; }
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Host: the builder that makes the named scene's objects and wires them.</summary>
        public static void Register(string sceneName, Action build) => builders[sceneName] = build;

        /// <summary>Host: drops every object, builds the scene, then enables what is active.</summary>
        public static void LoadScene(string sceneName)
        {
            pendingScene = null;
            objects.Clear();
            routines.Clear();
            building = true;
            try { builders[sceneName](); }
            finally { building = false; }
            scene = sceneName;
            var enabled = objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();
            foreach (var component in enabled)
                if (component.gameObject.activeSelf) Enable(component);
        }

        /// <summary>Host: Input.GetKeyUp reports the key in the next frame.</summary>
        public static void ReleaseKey(KeyCode key) => released.Add(key);

        /// <summary>Host: one frame of the given seconds: Start, Update, then the Invokes and
        /// coroutine steps that are due; a scene load asked for during the frame happens at its end.</summary>
        public static void RunFrame(float seconds)
        {
            unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            var live = Live().ToList();
            foreach (var behaviour in live)
            {
                if (behaviour.started || !IsLive(behaviour)) continue;
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in live)
                if (behaviour.started && IsLive(behaviour)) Call(behaviour, "Update");
            foreach (var routine in routines.ToList())
            {
                if (!routines.Contains(routine)) continue;
                routine.wait -= Time.deltaTime;
                if (routine.wait <= 1e-4f) Step(routine);
            }
            released.Clear();
            if (pendingScene != null) LoadScene(pendingScene);
        }

        internal static bool KeyReleased(KeyCode key) => released.Contains(key);

        static IEnumerable<MonoBehaviour> Live() =>
            objects.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(IsLive);

        static bool IsLive(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeSelf;

        // Unity calls OnEnable as an object is activated; while a scene is built it waits until
        // all the scene's objects exist and are wired.
        internal static void Enable(Component component)
        {
            if (!building && component is MonoBehaviour behaviour) Call(behaviour, "OnEnable");
        }

        // Calls a parameterless method by name, public or not, as Unity's messages do.
        internal static void Call(Component target, string methodName)
        {
            var method = target.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        // Runs the routine to its first yield, as StartCoroutine does; Invokes keep running when
        // their object is deactivated, coroutines stop.
        internal static void StartRoutine(Component owner, IEnumerator body, bool keepsRunning)
        {
            var routine = new Routine { owner = owner, body = body, keepsRunning = keepsRunning };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (!routine.body.MoveNext()) routines.Remove(routine);
            else routine.wait = (routine.body.Current as WaitForSeconds)?.seconds ?? 0;
        }

        internal static void StopCoroutines(MonoBehaviour owner) =>
            routines.RemoveAll(r => r.owner == owner && !r.keepsRunning);
    }
}
