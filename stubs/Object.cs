// Stands in for Unity's engine: objects, their scripts and their place in the scene.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Unlike Unity, which destroys at the end of the frame and also accepts a component, this
        /// stub destroys at once and casts to GameObject, so passing a component throws
        /// InvalidCastException.
        /// </summary>
        public static void DestroyObject(Object obj)
        {
            ((GameObject)obj).Destroy();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal bool destroyed;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            this.transform = this.AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Engine.scene.Find(o => o.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            component.name = this.name;
            this.components.Add(component);
            if (component is MonoBehaviour script)
                Engine.fresh.Add(script);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)this.components.Find(c => c is T);
        }

        public void SendMessage(string methodName)
        {
            this.Send(methodName);
        }

        // calls the method on each script on the object, found by name
        internal void Send(string methodName, params object[] args)
        {
            foreach (Component c in this.components.ToArray())
                if (c is MonoBehaviour script)
                    Engine.Call(script, methodName, args);
        }

        internal void Destroy()
        {
            this.destroyed = true;
            Engine.scene.Remove(this);
            foreach (Transform child in this.transform.children.ToArray())
                child.gameObject.Destroy();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return this.gameObject.transform; } }
        public string tag { get { return this.gameObject.tag; } }

        public T GetComponent<T>() where T : Component
        {
            return this.gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Time.time + time));
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Vector3 position
        {
            // This stub's world position is the parent's position plus the local offset, while
            // Unity also applies the parents' rotation and scale.
            get { return this.parent == null ? this.localPosition : this.parent.position + this.localPosition; }
            set { this.localPosition = this.parent == null ? value : value - this.parent.position; }
        }

        // as in Unity, the object keeps its place in the world when its parent changes
        public Transform parent
        {
            get { return this.parentTransform; }
            set
            {
                Vector3 world = this.position;
                this.parentTransform?.children.Remove(this);
                this.parentTransform = value;
                value?.children.Add(this);
                this.position = world;
            }
        }

        public void DetachChildren()
        {
            foreach (Transform child in this.children.ToArray())
                child.parent = null;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
    }
}
