// Stand-in for UnityEngine.GameObject: a node of the scene tree holding components and an active flag.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal RectTransform m_Transform;
        internal bool m_ActiveSelf = true;
        internal bool m_Template;      // root of a prefab template (not in any scene)
        internal bool m_DontDestroy;   // root marked DontDestroyOnLoad

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, null) { }

        public GameObject(string name, params Type[] components)
        {
            m_Name = name ?? "";
            m_Transform = new RectTransform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            Engine.AddRoot(this);
            if (components != null) foreach (Type t in components) AddComponent(t);
        }

        internal static GameObject CreateTemplate(string name)
        {
            GameObject go = new GameObject(name);
            Engine.RemoveRoot(go);
            go.m_Template = true;
            return go;
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public bool isStatic { get; set; }
        public bool CompareTag(string tag) { return this.tag == tag; }

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; !ReferenceEquals(t, null); t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                return true;
            }
        }

        [Obsolete("use activeSelf")]
        public bool active { get { return activeSelf; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value || m_Destroyed) return;
            m_ActiveSelf = value;
            Engine.Refresh(this);
        }

        // in a scene (not part of a prefab template) and not destroyed
        internal bool InScene
        {
            get
            {
                if (m_Destroyed) return false;
                Transform t = m_Transform;
                while (!ReferenceEquals(t.m_Parent, null)) t = t.m_Parent;
                return !t.m_GameObject.m_Template;
            }
        }

        public Scene scene
        {
            get
            {
                if (!InScene) return default(Scene);
                return m_Transform.root.gameObject.m_DontDestroy ? Scene.DontDestroyScene : SceneManager.GetActiveScene();
            }
        }

        // ---- components ----
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType) { return Engine.AddComponent(this, componentType, false); }

        internal Component Find(Type type)
        {
            foreach (Component c in m_Components)
                if (type.IsInstanceOfType(c) && !c.m_Destroyed) return c;
            return null;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            Component c = Find(type);
            if (ReferenceEquals(c, null) && InScene && Engine.ResolveComponent != null) c = Engine.ResolveComponent(this, type);
            // When nothing is found and Engine.IsAutoControl accepts the type, this stub adds a
            // new component of that type and returns it. Unity's GetComponent only looks up
            // existing components and gives null on a miss.
            if (ReferenceEquals(c, null) && Engine.IsAutoControl(type)) c = AddComponent(type);
            return c;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
                for (Type t = c.GetType(); t != null; t = t.BaseType)
                    if (t.Name == type || t.FullName == type) return c;
            return null;
        }

        public bool TryGetComponent<T>(out T component)
        {
            Component c = Find(typeof(T));
            component = ReferenceEquals(c, null) ? default(T) : (T)(object)c;
            return !ReferenceEquals(c, null);
        }

        public T[] GetComponents<T>()
        {
            List<T> r = new List<T>();
            GetComponents(r);
            return r.ToArray();
        }

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (Component c in m_Components) if (c is T && !c.m_Destroyed) results.Add((T)(object)c);
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> r = new List<Component>();
            foreach (Component c in m_Components) if (type.IsInstanceOfType(c) && !c.m_Destroyed) r.Add(c);
            return r.ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            Component c = FindInChildren(m_Transform, type, includeInactive);
            // As in GetComponent, a miss on an auto-control type adds the component to this object
            // here, where Unity's GetComponentInChildren would return null.
            if (ReferenceEquals(c, null) && Engine.IsAutoControl(type)) c = AddComponent(type);
            return c;
        }

        static Component FindInChildren(Transform t, Type type, bool includeInactive)
        {
            if (!includeInactive && !t.m_GameObject.activeInHierarchy) return null;
            Component c = t.m_GameObject.Find(type);
            if (!ReferenceEquals(c, null)) return c;
            foreach (Transform ch in t.m_Children)
            {
                c = FindInChildren(ch, type, includeInactive);
                if (!ReferenceEquals(c, null)) return c;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> r = new List<T>();
            GetComponentsInChildren(includeInactive, r);
            return r.ToArray();
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
        {
            result.Clear();
            foreach (Component c in GetComponentsInChildren(typeof(T), includeInactive)) result.Add((T)(object)c);
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            List<Component> r = new List<Component>();
            CollectInChildren(m_Transform, type, includeInactive, r);
            return r.ToArray();
        }

        static void CollectInChildren(Transform t, Type type, bool includeInactive, List<Component> r)
        {
            if (!includeInactive && !t.m_GameObject.activeInHierarchy) return;
            foreach (Component c in t.m_GameObject.m_Components) if (type.IsInstanceOfType(c) && !c.m_Destroyed) r.Add(c);
            foreach (Transform ch in t.m_Children) CollectInChildren(ch, type, includeInactive, r);
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_Transform; !ReferenceEquals(t, null); t = t.m_Parent)
            {
                Component c = t.m_GameObject.Find(type);
                if (!ReferenceEquals(c, null)) return c;
            }
            return null;
        }

        /// <summary>
        /// includeInactive is ignored in this stub, so components are gathered from every ancestor
        /// whatever its active state. Unity leaves out inactive objects unless the flag is true.
        /// </summary>
        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            List<T> r = new List<T>();
            for (Transform t = m_Transform; !ReferenceEquals(t, null); t = t.m_Parent)
                foreach (Component c in t.m_GameObject.m_Components) if (c is T && !c.m_Destroyed) r.Add((T)(object)c);
            return r.ToArray();
        }

        // ---- messages ----
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

        /// <summary>
        /// options is ignored here, so no error is logged when no component has the method. Unity
        /// logs an error for RequireReceiver when nothing receives the message.
        /// </summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            foreach (Component c in m_Components.ToArray())
            {
                if (!(c is MonoBehaviour)) continue;
                MethodInfo m = Engine.FindMethod(c.GetType(), methodName, 1) ?? Engine.FindMethod(c.GetType(), methodName, 0);
                if (m == null) continue;
                try { m.Invoke(c, m.GetParameters().Length == 1 ? new object[] { value } : null); }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            }
        }

        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            SendMessage(methodName, parameter, options);
            foreach (Transform ch in m_Transform.m_Children.ToArray()) ch.m_GameObject.BroadcastMessage(methodName, parameter, options);
        }

        // ---- find ----
        public static GameObject Find(string name) { return Engine.FindGlobal(name, false); }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

        /// <summary>
        /// A tag that is not defined simply finds no match and gives null in this stub, unlike
        /// Unity, which throws for an undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.AllSceneObjects(false)) if (go.tag == tag) return go;
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> r = new List<GameObject>();
            foreach (GameObject go in Engine.AllSceneObjects(false)) if (go.tag == tag) r.Add(go);
            return r.ToArray();
        }
    }
}
