// Stands in for the Unity engine: the frame loop, messages, coroutines, Invoke timers and Time.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly object gate = new object();
        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeTimer> invokes = new List<InvokeTimer>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static readonly ConcurrentDictionary<(Type, string, int), MethodInfo> methods = new ConcurrentDictionary<(Type, string, int), MethodInfo>();

        class InvokeTimer { public MonoBehaviour target; public string method; public float due; }

        public static IEnumerable<GameObject> Roots
        {
            get { lock (gate) return roots.FindAll(r => r.live); }
        }

        public static GameObject CreatePrefab(string path, string name)
        {
            GameObject prefab = new GameObject(name, true);
            lock (gate) prefabs[Resources.Normalize(path)] = prefab;
            return prefab;
        }

        internal static GameObject FindPrefab(string path)
        {
            lock (gate) return prefabs.TryGetValue(Resources.Normalize(path), out GameObject p) ? p : null;
        }

        /// <summary>
        /// Each Step sends only Start, Update and OnGUI, and OnGUI only once, using deltaTime
        /// exactly as passed in. Unity also sends LateUpdate and FixedUpdate. It calls OnGUI once
        /// per GUI event, which is usually several times a frame, and it caps deltaTime at
        /// Time.maximumDeltaTime.
        /// </summary>
        public static void Step(float deltaTime = 1f / 60f)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.frameCount++;
            List<MonoBehaviour> running = Running();
            foreach (MonoBehaviour b in running)
            {
                if (!b.enabledNow || b.started) continue;
                b.started = true;
                Send(b, "Start");
            }
            foreach (MonoBehaviour b in running)
                if (b.enabledNow && b.started) Send(b, "Update");
            ResumeCoroutines(false);
            RunInvokes();
            foreach (MonoBehaviour b in running)
                if (b.enabledNow && b.started) Send(b, "OnGUI");
            ResumeCoroutines(true);
            List<Object> dying;
            lock (gate)
            {
                dying = new List<Object>(doomed);
                doomed.Clear();
            }
            foreach (Object o in dying) DestroyNow(o);
        }

        public static void Run(float seconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            double last = 0;
            while (clock.Elapsed.TotalSeconds < seconds)
            {
                Thread.Sleep(16);
                double now = clock.Elapsed.TotalSeconds;
                Step((float)(now - last));
                last = now;
            }
        }

        public static void Reset()
        {
            foreach (GameObject root in Roots) DestroyNow(root);
            lock (gate)
            {
                roots.Clear();
                coroutines.Clear();
                invokes.Clear();
                doomed.Clear();
                prefabs.Clear();
            }
            Time.time = 0;
            Time.deltaTime = 0;
            Time.frameCount = 0;
            PlayerPrefs.Forget();
        }

        internal static void AddRoot(GameObject go) { lock (gate) if (!roots.Contains(go)) roots.Add(go); }

        internal static void RemoveRoot(GameObject go) { lock (gate) roots.Remove(go); }

        // Every live, enabled MonoBehaviour in hierarchy order.
        static List<MonoBehaviour> Running()
        {
            List<MonoBehaviour> all = new List<MonoBehaviour>();
            foreach (GameObject root in Roots)
                foreach (GameObject go in root.Hierarchy())
                    foreach (Component c in go.components)
                        if (c is MonoBehaviour b && b.enabledNow) all.Add(b);
            return all;
        }

        // Brings the messages of every component under go up to date with its active/enabled state.
        internal static void Sync(GameObject go)
        {
            foreach (GameObject g in go.Hierarchy())
                foreach (Component c in g.components) SyncOne(c);
        }

        internal static void SyncOne(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null || b.destroyed) return;
            GameObject go = b.gameObject;
            bool active = go.live && go.activeInHierarchy;
            if (active && !b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
                active = go.live && go.activeInHierarchy;
            }
            bool on = active && b.enabled && !b.destroyed;
            if (on && !b.enabledNow)
            {
                b.enabledNow = true;
                Send(b, "OnEnable");
            }
            else if (!on && b.enabledNow)
            {
                b.enabledNow = false;
                Send(b, "OnDisable");
            }
            if (!active) StopCoroutines(b);
        }

        internal static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            return methods.GetOrAdd((type, name, parameters), key =>
            {
                for (Type t = key.Item1; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == key.Item2 && m.GetParameters().Length == key.Item3 && !m.IsGenericMethodDefinition) return m;
                return null;
            });
        }

        // Calls the message on the most derived class that declares it; an exception is logged, as the engine does.
        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo m = FindMethod(b.GetType(), message, args.Length);
            if (m == null) return;
            object result = Call(b, m, args);
            if (result is IEnumerator routine && b.gameObject.activeInHierarchy) StartCoroutine(b, routine);
        }

        static object Call(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
            return null;
        }

        internal static void DestroyLater(Object o)
        {
            if (o == null) return;
            lock (gate) if (!doomed.Contains(o)) doomed.Add(o);
        }

        static void DestroyNow(Object o)
        {
            if (o == null) return;
            if (o is GameObject go)
            {
                List<GameObject> all = go.Hierarchy();
                foreach (GameObject g in all)
                    foreach (Component c in g.components) Finish(c);
                foreach (GameObject g in all) g.destroyed = true;
                if (go.transform.parent != null) go.transform.SetParent(null, false);
                RemoveRoot(go);
            }
            else if (o is Component c && !(c is Transform))
            {
                Finish(c);
                c.gameObject.Detach(c);
            }
            else
            {
                // A Transform reaches this branch and is only flagged destroyed, while its
                // GameObject and components stay as they are. Unity refuses to destroy a Transform
                // and logs an error instead.
                o.destroyed = true;
            }
        }

        static void Finish(Component c)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour b)
            {
                if (b.enabledNow)
                {
                    b.enabledNow = false;
                    Send(b, "OnDisable");
                }
                if (b.awoken) Send(b, "OnDestroy");
                StopCoroutines(b);
                CancelInvokes(b);
            }
            c.destroyed = true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour host, IEnumerator routine)
        {
            if (routine == null) return null;
            if (host.gameObject == null || !host.gameObject.live || !host.gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + host.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { host = host, routine = routine };
            lock (gate) coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour host)
        {
            lock (gate)
                foreach (Coroutine co in coroutines)
                    if (co.host == (object)host) co.done = true;
        }

        static void Advance(Coroutine co)
        {
            bool more;
            try
            {
                more = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.Log(e);
                more = false;
            }
            if (!more || co.done)
            {
                co.done = true;
                return;
            }
            co.frame = Time.frameCount;
            object wait = co.routine.Current;
            if (wait is WaitForSeconds w) co.until = Time.time + w.seconds;
            if (wait is IEnumerator nested) wait = StartCoroutine(co.host, nested);
            co.wait = wait;
        }

        static void ResumeCoroutines(bool endOfFrame)
        {
            List<Coroutine> now;
            lock (gate)
            {
                coroutines.RemoveAll(c => c.done);
                now = new List<Coroutine>(coroutines);
            }
            foreach (Coroutine co in now)
            {
                if (co.done) continue;
                if (co.host == null || !co.host.gameObject.activeInHierarchy)
                {
                    co.done = true;
                    continue;
                }
                object w = co.wait;
                bool ready = w is WaitForEndOfFrame ? endOfFrame
                    : endOfFrame || co.frame == Time.frameCount ? false
                    : w is WaitForSeconds ? Time.time >= co.until
                    : w is WWW www ? www.isDone
                    : w is Coroutine inner ? inner.done
                    : true;
                if (ready) Advance(co);
            }
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay)
        {
            lock (gate) invokes.Add(new InvokeTimer { target = target, method = method, due = Time.time + delay });
        }

        internal static void CancelInvokes(MonoBehaviour target)
        {
            lock (gate) invokes.RemoveAll(i => i.target == (object)target);
        }

        static void RunInvokes()
        {
            List<InvokeTimer> due;
            lock (gate)
            {
                due = invokes.FindAll(i => i.due <= Time.time);
                invokes.RemoveAll(i => i.due <= Time.time);
            }
            foreach (InvokeTimer i in due)
            {
                if (i.target == null) continue;
                MethodInfo m = FindMethod(i.target.GetType(), i.method, 0);
                if (m == null) Debug.Log("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
                else Call(i.target, m, new object[0]);
            }
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour host;
        internal IEnumerator routine;
        internal object wait;
        internal float until;
        internal int frame;
        internal volatile bool done;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame { }

    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();

        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
        /// <summary>
        /// This clock counts from when the Time class is first initialised, not from when the
        /// process starts. In Unity, realtimeSinceStartup counts from the start of the game.
        /// </summary>
        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
    }
}
