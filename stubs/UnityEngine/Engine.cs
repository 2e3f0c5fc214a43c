// Stand-in for the Unity engine's player loop. The host (the example, the tests) builds objects
// with new GameObject and AddComponent, sets their public fields as a scene would, and then calls
// Engine.Frame or Engine.Run as the engine would run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Call
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public Call(MonoBehaviour owner, string method, double due) { this.owner = owner; this.method = method; this.due = due; }
        }

        internal static readonly List<Call> invokes = new List<Call>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>Starts afresh: no objects, time 0, and the build's scene list, the first one active.</summary>
        public static void Reset(params string[] buildScenes)
        {
            invokes.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
            Physics.overlaps.Clear();
            Input.Clear();
            Time.time = 0f;
            Time.deltaTime = 0f;
            SceneManager.Reset(buildScenes);
        }

        /// <summary>Runs frames of the given step for a number of seconds.</summary>
        public static void Run(float seconds, float deltaTime = 1f / 60f)
        {
            int frames = (int)Math.Ceiling(seconds / deltaTime - 0.001);
            for (int i = 0; i < frames; i++) Frame(deltaTime);
        }

        /// <summary>One frame: Awake/OnEnable, Start, Update, agents, Invoke, coroutines, triggers, destroys.</summary>
        public static void Frame(float deltaTime = 1f / 60f)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var objects = SceneManager.objects.ToArray();
            foreach (var go in objects)
            {
                go.loaded = true;
                foreach (var mb in Behaviours(go)) mb.Refresh();
            }
            foreach (var go in objects)
                foreach (var mb in Behaviours(go))
                    if (mb.IsLive && !mb.started)
                    {
                        mb.started = true;
                        if (Send(mb, "Start") is IEnumerator routine) Start(mb, routine);
                    }
            foreach (var go in objects)
                foreach (var mb in Behaviours(go))
                    if (mb.IsLive && mb.started) Send(mb, "Update");
            foreach (var go in objects)
                if (go.activeSelf && !go.destroyed)
                    foreach (var agent in go.components.ToArray())
                        if (agent is AI.NavMeshAgent a && a.enabled) a.Step(deltaTime);
            RunInvokes();
            RunCoroutines();
            // In this stub, triggers are checked after Update and coroutines. In Unity the physics
            // step and its trigger messages run before Update in each frame.
            Physics.Step();
            Destroys();
            SceneManager.FinishLoad();
            Input.EndFrame();
        }

        static IEnumerable<MonoBehaviour> Behaviours(GameObject go)
        {
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed) yield return mb;
        }

        static void RunInvokes()
        {
            var due = invokes.FindAll(c => c.due <= Time.time);
            due.Sort((a, b) => a.due.CompareTo(b.due));
            foreach (var call in due)
            {
                invokes.Remove(call);
                if (call.owner.Alive) Send(call.owner, call.method);
            }
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            if (Step(co)) coroutines.Add(co);
            return co;
        }

        static bool Step(Coroutine co)
        {
            if (!co.routine.MoveNext()) return false;
            co.wait = co.routine.Current;
            if (co.wait is WaitForSeconds w) co.wait = Time.time + w.seconds;
            co.frame = Time.time;
            return true;
        }

        static void RunCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.frame == Time.time) continue;
                // Here any other yielded value, including null or a Coroutine, waits just one
                // frame. Unity waits for a yielded Coroutine to finish.
                bool ready = co.wait is float until ? Time.time >= until
                    : co.wait is AsyncOperation op ? op.isDone : true;
                if (ready && co.owner.Alive && coroutines.Contains(co) && !Step(co)) coroutines.Remove(co);
            }
        }

        internal static void StopCoroutines(GameObject go) => coroutines.RemoveAll(co => co.owner.gameObject == go);

        internal static void Destroys()
        {
            foreach (var obj in destroyQueue.ToArray())
            {
                obj.destroyed = true;
                if (obj is GameObject go)
                {
                    foreach (var c in go.components) c.destroyed = true;
                    SceneManager.objects.Remove(go);
                }
                else if (obj is Component c)
                {
                    c.gameObject.components.Remove(c);
                }
            }
            destroyQueue.Clear();
            invokes.RemoveAll(c => !c.owner.Alive);
            coroutines.RemoveAll(c => !c.owner.Alive);
        }

        /// <summary>Calls a message by name, public or private, on the class or its base classes, as Unity finds them.</summary>
        internal static object Send(MonoBehaviour target, string name, params object[] args)
        {
            var key = (target.GetType(), name, args.Length);
            if (!methods.TryGetValue(key, out var method))
            {
                for (var t = target.GetType(); t != null && method == null; t = t.BaseType)
                    foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && m.GetParameters().Length == args.Length) { method = m; break; }
                methods[key] = method;
            }
            if (method == null) return null;
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    /// <summary>What the player presses: the host sets keys, buttons and axes before a frame.</summary>
    public static class Input
    {
        static readonly HashSet<string> down = new HashSet<string>();
        static readonly HashSet<string> held = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKeyDown(string name) => down.Contains(name);
        /// <summary>
        /// A button never pressed gives false here. Unity throws an ArgumentException for a button
        /// not set up in the Input Manager.
        /// </summary>
        public static bool GetButtonDown(string name) => down.Contains(name);
        public static bool GetButton(string name) => held.Contains(name) || down.Contains(name);
        /// <summary>
        /// An axis never set gives 0 here, whereas Unity throws for an axis not set up. Unity also
        /// smooths keyboard axes instead of jumping straight to the set value.
        /// </summary>
        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0f;

        /// <summary>The key or button goes down in the next frame.</summary>
        public static void Press(string name) => down.Add(name);

        public static void Hold(string name, bool pressed)
        {
            if (pressed) held.Add(name); else held.Remove(name);
        }

        public static void SetAxis(string name, float value) => axes[name] = value;

        internal static void EndFrame() => down.Clear();

        internal static void Clear()
        {
            down.Clear();
            held.Clear();
            axes.Clear();
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
        /// <summary>
        /// progress is only 0 or 1 here. Unity reports in-between values while loading.
        /// </summary>
        public float progress => isDone ? 1f : 0f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        /// <summary>
        /// This draws nothing in the stub. Unity draws the ray in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }
}
