// A stand-in for the Unity engine, not the engine: the scene objects that src/ uses, with only
// the members it calls. Nothing loads scenes or calls callbacks; the host does that itself.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// As in Unity, an object reference tests true when it exists.
        /// </summary>
        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null);
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Every object made so far; Physics looks through it.
        /// </summary>
        internal static readonly List<GameObject> all = new List<GameObject>();

        private readonly List<Component> _components = new List<Component>();

        public string tag = "Untagged";
        public int layer;

        public bool activeSelf { get; private set; }
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.gameObject = this;
            _components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return _components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class MonoBehaviour : Component
    {
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
    }

    public class Sprite : Object
    {
    }
}
