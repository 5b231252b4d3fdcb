// Stand-in for the Unity engine: objects, components and scripts, without rendering or physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal virtual bool alive => true;

        /// <summary>
        /// A destroyed object compares equal to null, as in the engine.
        /// </summary>
        public static bool operator ==(Object a, Object b) => ReferenceEquals(Live(a), Live(b));

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object o && this == o;

        public override int GetHashCode() => base.GetHashCode();

        static Object Live(Object o) => o is not null && o.alive ? o : null;

        public static GameObject Instantiate(GameObject original)
        {
            var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.transform.position = original.transform.position;
            clone.transform.angle = original.transform.angle;
            // Components are shallow copies: a field pointing at something on the original still
            // points there, unlike Unity, which redirects references inside the copied object to
            // the copy.
            clone.components.AddRange(original.components.Select(c => c.CopyTo(clone)));
            clone.components.ForEach(c => c.Send("Awake"));
            return clone;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = Instantiate(original);
            clone.transform.position = position;
            // The rotation argument is ignored and the copy is reset upright, unlike Unity, which
            // applies it.
            clone.transform.angle = 0;
            return clone;
        }

        /// <summary>
        /// Takes effect at once and ignores anything but a GameObject, whereas Unity also destroys
        /// components and finishes destruction after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.destroyed = true;
                Host.live.Remove(go);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Host.live.SelectMany(go => go.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed, kept;
        readonly bool prefab;

        internal override bool alive => !destroyed;

        public GameObject(string name, params Type[] components) : this(name, false, components)
        {
        }

        internal GameObject(string name, bool prefab, Type[] components)
        {
            this.name = name;
            this.prefab = prefab;
            transform = new Transform { gameObject = this };
            if (!prefab)
            {
                Host.live.Add(this);
            }
            foreach (var type in components)
            {
                AddComponent(type);
            }
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (!prefab)
            {
                component.Send("Awake");
            }
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public bool CompareTag(string tag) => this.tag == tag;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool started;

        public Transform transform => gameObject.transform;

        internal override bool alive => gameObject.alive;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>
        /// Delivers an engine message (Awake, Start, Update, contacts); only scripts answer it.
        /// </summary>
        internal virtual void Send(string message, params object[] args)
        {
        }

        internal Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            copy.started = false;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => Host.StartRoutine(this, routine);

        /// <summary>
        /// Finds the message method by name, private ones included, as the engine does.
        /// </summary>
        internal override void Send(string message, params object[] args)
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            GetType().GetMethod(message, flags)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Rotation about z, in degrees.
        /// </summary>
        internal float angle;

        public Vector3 position { get; set; }

        public Vector3 localPosition { get => position; set => position = value; }

        public Vector3 up
        {
            get => Turn(Vector3.up);
            set => angle = MathF.Atan2(-value.x, value.y) * 180f / MathF.PI;
        }

        public void Translate(Vector3 translation) => position += Turn(translation);

        public void Rotate(Vector3 axis, float angle) => this.angle += axis.z * angle;

        Vector3 Turn(Vector3 v)
        {
            float a = angle * MathF.PI / 180f;
            return new Vector3(v.x * MathF.Cos(a) - v.y * MathF.Sin(a), v.x * MathF.Sin(a) + v.y * MathF.Cos(a), v.z);
        }
    }
}
