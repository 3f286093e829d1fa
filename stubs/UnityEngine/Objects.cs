// Stand-in for the Unity engine (not Unity itself): objects, components and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public override string ToString() => name;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public GameObject parent;
        public bool activeSelf = true;
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public bool active { get => activeSelf; set => activeSelf = value; }
        public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            foreach (RequireComponent need in Attribute.GetCustomAttributes(typeof(T), typeof(RequireComponent)))
                if (GetComponent(need.type) == null) components.Add(Attach((Component)Activator.CreateInstance(need.type)));
            T component = new T();
            components.Add(Attach(component));
            return component;
        }

        Component Attach(Component component)
        {
            component.gameObject = this;
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public Animation animation => GetComponent<Animation>();

        /// <summary>
        /// This also finds inactive objects, where Unity's GameObject.Find returns only active
        /// ones.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public new string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public bool active { get => gameObject.active; set => gameObject.active = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public GUITexture guiTexture => GetComponent<GUITexture>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();
        public Collider collider => GetComponent<Collider>();
        public override string ToString() => gameObject.name;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(routine);
        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
    }

    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>
        /// Nothing here keeps position and localPosition in step or applies a parent's movement or
        /// rotation, unlike Unity's Transform.
        /// </summary>
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
        public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
    }

    public class Coroutine { }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }
}
