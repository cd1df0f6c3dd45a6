// Plain stand-in for Unity's engine (UnityEngine): the player loop and the scene manager.
// A frame advances the time, fires the Invoke calls that are due, steps coroutines, then calls
// Update and LateUpdate. A script's exception is printed, as Unity's console would, and the loop goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        class Pending { public MonoBehaviour target; public string method; public double due; }

        static readonly List<Pending> invokes = new List<Pending>();
        static List<Coroutine> nextFrame = new List<Coroutine>();
        static List<Coroutine> endOfFrame = new List<Coroutine>();

        internal static void Schedule(MonoBehaviour target, string method, float delay) =>
            invokes.Add(new Pending { target = target, method = method, due = Time.now + delay });

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { routine = routine, owner = owner };
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (!c.owner) return;
            bool more = false;
            Guard(() => more = c.routine.MoveNext());
            if (more) (c.routine.Current is WaitForEndOfFrame ? endOfFrame : nextFrame).Add(c);
        }

        internal static void Clear()
        {
            invokes.Clear();
            nextFrame.Clear();
            endOfFrame.Clear();
        }

        /// <summary>Calls a method of a behaviour by name, private ones too, when it has one.</summary>
        public static void Send(MonoBehaviour target, string method, params object[] args)
        {
            var m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            if (m != null) Guard(() => m.Invoke(target, args));
        }

        static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace?.Split('\n')[0].Trim());
            }
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            SceneManager.objects.ToList().Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()).Where(b => b);

        internal static void Awaken()
        {
            var all = Behaviours().ToList();
            foreach (var b in all) Send(b, "Awake");
            foreach (var b in all) Send(b, "Start");
        }

        /// <summary>Runs one frame of the given length in real seconds.</summary>
        public static void RunFrame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.now += Time.deltaTime;
            Time.time = (float)Time.now;
            Pending due;
            while ((due = invokes.Where(p => p.due <= Time.now + 1e-6).OrderBy(p => p.due).FirstOrDefault()) != null)
            {
                invokes.Remove(due);
                if (due.target) Send(due.target, due.method);
            }
            var stepping = nextFrame;
            nextFrame = new List<Coroutine>();
            stepping.ForEach(Step);
            foreach (var b in Behaviours().Where(b => b.enabled).ToList()) if (b) Send(b, "Update");
            foreach (var b in Behaviours().Where(b => b.enabled).ToList()) if (b) Send(b, "LateUpdate");
            stepping = endOfFrame;
            endOfFrame = new List<Coroutine>();
            stepping.ForEach(Step);
            Input.held.Clear();
            SceneManager.Flush();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The build order.</summary>
        public static readonly string[] scenes = { "Loading", "PlayScreen", "Game" };
        /// <summary>Set by the host: builds the named scene's objects.</summary>
        public static Action<string> Builder;
        public static int loadedLevel { get; private set; } = -1;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static string pending;

        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>The load happens at the end of the current frame or command.</summary>
        public static void LoadScene(string name) => pending = name;
        public static void LoadScene(int index) => pending = scenes[index];

        /// <summary>Carries out a requested load: the old scene goes, the new one is built and awakened.</summary>
        public static void Flush()
        {
            while (pending != null)
            {
                string name = pending;
                pending = null;
                foreach (var o in objects.ToList()) Object.Destroy(o);
                PlayerLoop.Clear();
                loadedLevel = Array.IndexOf(scenes, name);
                Console.WriteLine("scene " + name);
                Builder?.Invoke(name);
                PlayerLoop.Awaken();
            }
        }
    }
}
