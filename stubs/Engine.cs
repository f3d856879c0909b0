// Stand-in for the engine's player loop: it loads the scenes that the host registers, wakes and
// starts the behaviours, runs the frames and coroutines, and prints what the engine would show
// (scene loads, sounds, addresses, ads, logs and script exceptions).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame advances time by exactly 0.02 s and runs FixedUpdate once, unlike Unity,
        /// where frame time varies and FixedUpdate may run several times or not at all in a frame.
        /// </summary>
        public const float FrameSeconds = 0.02f;

        /// <summary>Scene builders by scene name, filled by the host as the editor's scene files would be.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static TextWriter Out = Console.Out;
        public static bool quit;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<AsyncOperation> pending = new List<AsyncOperation>();
        internal static string activeScene = string.Empty, pendingLoad, building;
        static readonly List<Routine> routines = new List<Routine>();
        static double time;
        static long frame, frameEnds;

        public static IEnumerable<GameObject> Objects => objects.ToList();
        internal static void Print(string line) => Out.WriteLine(line);

        internal static void Register(GameObject go)
        {
            go.scene = building ?? activeScene;
            objects.Add(go);
        }

        /// <summary>Drops every scene and loads NAME at once, as a fresh start of the game does.</summary>
        public static void Start(string name)
        {
            quit = false;
            pending.Clear();
            pendingLoad = null;
            Load(name, false);
        }

        public static void RunSeconds(float seconds)
        {
            int frames = (int)Math.Round(seconds / FrameSeconds);
            for (int i = 0; i < frames && !quit; i++) Frame();
        }

        public static void Frame()
        {
            frame++;
            time += FrameSeconds;
            WakeAndStart();
            foreach (var behaviour in Running()) Call(behaviour, "FixedUpdate");
            foreach (var behaviour in Running()) Call(behaviour, "Update");
            StepRoutines();
            EndOfFrame();
            Input.heldBefore = Input.held;
        }

        public static void Press(Vector3 screen) { Input.held = true; Input.mousePosition = screen; }
        public static void Release() => Input.held = false;

        /// <summary>Calls Awake, then Start, on the behaviours that became active since the last call.</summary>
        public static void WakeAndStart()
        {
            // Awake waits for the next call here, after a scene build or at the start of a frame,
            // unlike Unity, which calls Awake as soon as an active object gets the component.
            foreach (var behaviour in Active().Where(b => !b.awoken).ToList())
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
            foreach (var behaviour in Active().Where(b => !b.started).ToList())
            {
                behaviour.started = true;
                if (Call(behaviour, "Start") is IEnumerator routine) StartCoroutine(behaviour, routine);
            }
        }

        /// <summary>Runs a script's code as the engine does: an exception is printed and play goes on.</summary>
        public static object Guard(Func<object> script)
        {
            try { return script(); }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Print(e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
                return null;
            }
        }

        static IEnumerable<MonoBehaviour> Active() => behaviours.Where(b => b.gameObject.activeInHierarchy).ToList();

        static IEnumerable<MonoBehaviour> Running() => Active().Where(b => b.started);

        static object Call(MonoBehaviour behaviour, string method)
        {
            if (!behaviour) return null;
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            return info == null ? null : Guard(() => info.Invoke(behaviour, null));
        }

        static void Load(string name, bool additive)
        {
            if (!Scenes.TryGetValue(name, out Action build))
            {
                Print("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            if (!additive)
            {
                foreach (var go in objects) go.destroyed = true;
                objects.Clear();
                behaviours.Clear();
                routines.Clear();
                activeScene = name;
            }
            Print("scene: " + name);
            building = name;
            try { build(); }
            finally { building = null; }
            WakeAndStart();
            StepRoutines();
        }

        /// <summary>Runs the coroutines, then ends the frame for those that wait for its end.</summary>
        static void StepRoutines()
        {
            foreach (var routine in routines.ToList()) Step(routine);
            frameEnds++;
            foreach (var routine in routines.ToList()) Step(routine);
            routines.RemoveAll(r => r.handle.done);
        }

        static void EndOfFrame()
        {
            foreach (var op in pending.Where(o => o.unload || o.allowSceneActivation).ToList())
            {
                pending.Remove(op);
                if (op.unload)
                {
                    foreach (var go in objects.Where(o => o.scene == op.sceneName)) go.destroyed = true;
                    objects.RemoveAll(o => o.destroyed);
                    behaviours.RemoveAll(b => !b);
                }
                else Load(op.sceneName, true);
                op.isDone = true;
            }
            if (pendingLoad != null)
            {
                string name = pendingLoad;
                pendingLoad = null;
                pending.Clear();
                Load(name, false);
            }
        }

        class Routine
        {
            public MonoBehaviour owner;
            public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public readonly Coroutine handle = new Coroutine();
            public Func<bool> ready = () => true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator enumerator)
        {
            var routine = new Routine { owner = owner };
            routine.stack.Push(enumerator);
            routines.Add(routine);
            Step(routine);
            return routine.handle;
        }

        static void Step(Routine routine)
        {
            if (routine.handle.done) return;
            if (!routine.owner || !routine.owner.gameObject.activeInHierarchy) { routine.handle.done = true; return; }
            while (routine.ready())
            {
                IEnumerator top = routine.stack.Peek();
                if (Guard(() => top.MoveNext()) is not true)
                {
                    routine.stack.Pop();
                    if (routine.stack.Count == 0) { routine.handle.done = true; return; }
                    continue;
                }
                long yieldFrame = frame;
                switch (top.Current)
                {
                    case IEnumerator nested: routine.stack.Push(nested); break;
                    case WaitForSeconds wait:
                        double until = time + wait.seconds - 1e-6;
                        routine.ready = () => time >= until;
                        break;
                    case AsyncOperation op: routine.ready = () => op.isDone; break;
                    case Coroutine other: routine.ready = () => other.done; break;
                    case WaitForEndOfFrame:
                        long end = frameEnds;
                        routine.ready = () => frameEnds > end;
                        break;
                    default: routine.ready = () => frame > yieldFrame; break;
                }
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.pendingLoad = sceneName;

        /// <summary>
        /// The mode is ignored: the scene always loads additively at the end of a frame once
        /// allowSceneActivation is set, unlike Unity, where Single mode unloads the other scenes.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var op = new AsyncOperation { sceneName = sceneName };
            Engine.pending.Add(op);
            return op;
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation { sceneName = sceneName, unload = true };
            Engine.pending.Add(op);
            return op;
        }
    }
}
