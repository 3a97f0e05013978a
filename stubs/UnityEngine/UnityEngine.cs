// A plain stand-in for the Unity engine, the host that loads CodeDynamic's components. It is not
// Unity: it holds only the members that the project's code, the example and the tests call, and
// runs no lifecycle of its own (the host program calls Awake, OnEnable and Start).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates the Unity members used here: components live in a per-GameObject list headed by its
    /// Transform, parent links form the tree GetComponentsInChildren walks, and SendMessage invokes
    /// methods by reflection.
    /// </summary>
    public enum SendMessageOptions { DontRequireReceiver }

    public enum RuntimePlatform { IPhonePlayer, LinuxPlayer }

    public static class Application
    {
        /// <summary>
        /// Fixed to LinuxPlayer in this stub, while Unity reports the platform that is actually
        /// running.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public class Object
    {
        public string name;

        /// <summary>
        /// Only components are removed in this stub; a GameObject passed in is left as it is, while
        /// Unity destroys it.
        /// </summary>
        public static void DestroyImmediate(Object obj)
        {
            Component component = obj as Component;
            if (component != null)
                component.gameObject.components.Remove(component);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        Transform mParent;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return mParent; }
            set
            {
                if (mParent != null)
                    mParent.children.Remove(this);
                mParent = value;
                if (value != null)
                    value.children.Add(this);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            Collect(transform, found);
            return found.ToArray();
        }

        static void Collect<T>(Transform node, List<T> found)
        {
            foreach (Component component in node.gameObject.components)
                if (component is T)
                    found.Add((T)(object)component);
            foreach (Transform child in node.children)
                Collect(child, found);
        }

        public void SendMessage(string methodName, SendMessageOptions options) { Send(methodName, new object[0]); }

        public void SendMessage(string methodName, object value, SendMessageOptions options) { Send(methodName, new object[] { value }); }

        void Send(string methodName, object[] args)
        {
            foreach (Component component in components.ToArray())
            {
                if (!(component is MonoBehaviour))
                    continue;
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // This stub requires the exact parameter count, while Unity also calls a
                // parameterless method when a value is sent.
                if (method != null && method.GetParameters().Length == args.Length)
                    method.Invoke(component, args);
            }
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
        public override string ToString() { return string.Format("RGBA({0}, {1}, {2}, {3})", r, g, b, a); }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero { get { return new Vector2(); } }
        public override string ToString() { return string.Format("({0}, {1})", x, y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(); } }
        public override string ToString() { return string.Format("({0}, {1}, {2})", x, y, z); }
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Vector4 zero { get { return new Vector4(); } }
        public override string ToString() { return string.Format("({0}, {1}, {2}, {3})", x, y, z, w); }
    }
}
