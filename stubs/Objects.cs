// Plain stand-in for Unity's engine (UnityEngine): objects, components and behaviours.
// Only what the scripts in src/ call, and the state those calls keep.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // `if (obj)` is false for null and for destroyed objects, as in Unity.
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        /// <summary>
        /// Destruction takes effect at once here. Unity destroys at the end of the current frame.
        /// In this code the object and its components test false straight away, and a GameObject
        /// leaves the scene list immediately.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is GameObject go)
            {
                SceneManager.objects.Remove(go);
                foreach (var c in go.components) c.destroyed = true;
            }
            else if (o is Component c) c.gameObject.components.Remove(c);
            if (!ReferenceEquals(o, null)) o.destroyed = true;
        }

        public override string ToString() => name + " (" + GetType().FullName + ")";
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        /// <summary>
        /// There is no parent here, so only the object's own flag and whether it was destroyed
        /// count. Unity's activeInHierarchy also checks the parents.
        /// </summary>
        public bool activeInHierarchy => activeSelf && !destroyed;
        public IReadOnlyList<Component> Components => components;

        /// <summary>
        /// Only the flag changes here. Unity also sends OnEnable or OnDisable to the object's
        /// behaviours.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        // The scenes are not in the project, so an object carries every component asked of it.
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType) ?? AddComponent(type);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.name = name;
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        /// <summary>
        /// A tag that has never been defined just finds nothing here. Unity throws for an undefined
        /// tag.
        /// </summary>
        public static GameObject FindWithTag(string tag) => SceneManager.objects.Find(o => o.activeInHierarchy && o.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => SceneManager.objects.FindAll(o => o.activeInHierarchy && o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 forward => rotation * new Vector3(0, 0, 1);

        public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers);

        public void LookAt(Transform target) => LookAt(target.position);

        public void LookAt(Vector3 point)
        {
            Vector3 d = point - position;
            if (d.x == 0 && d.y == 0 && d.z == 0) return;
            const float deg = 180f / MathF.PI;
            rotation = Quaternion.Euler(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * deg, MathF.Atan2(d.x, d.z) * deg, 0);
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => PlayerLoop.Schedule(this, methodName, time);

        public Coroutine StartCoroutine(IEnumerator routine) => PlayerLoop.Start(this, routine);

        public static void print(object message) => Debug.Log(message);
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
    }

    public class YieldInstruction { }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    // play.cs aliases it; no script draws a number from it.
    public static class Random { }
}
