// Stand-in only (not a Unity API): the frame loop, scene registry and object bookkeeping behind the UnityEngine stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static partial class Engine
    {
        static readonly List<GameObject> s_Roots = new List<GameObject>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, double>> s_PendingDestroy = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<int, KeyValuePair<string, Action>> s_Scenes = new Dictionary<int, KeyValuePair<string, Action>>();
        static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();
        static int s_PendingScene = -1;
        static AsyncOperation s_PendingSceneOp;
        static bool s_InEndOfFrame;

        /// <summary>Stand-in hook, set by ILRuntime's generated GameObject binding: makes a missing component of a scene object when the object holds what
        /// makes it (ILRuntime: the hot-fix component of a host that has not woken yet). Used by GetComponent.</summary>
        public static Func<GameObject, Type, Component> ResolveComponent;

        /// <summary>Set by Application.Quit().</summary>
        public static bool QuitRequested { get; internal set; }

        // ---------------- roots ----------------
        internal static void AddRoot(GameObject go) { if (!s_Roots.Contains(go)) s_Roots.Add(go); }
        internal static void RemoveRoot(GameObject go) { s_Roots.Remove(go); }
        internal static int RootIndex(GameObject go) { return s_Roots.IndexOf(go); }

        public static IEnumerable<GameObject> Roots
        {
            get
            {
                foreach (GameObject go in s_Roots.ToArray())
                    if (!go.m_Destroyed) yield return go;
            }
        }

        internal static IEnumerable<GameObject> AllSceneObjects(bool includeInactive)
        {
            List<GameObject> r = new List<GameObject>();
            foreach (GameObject go in s_Roots.ToArray()) Collect(go.transform, includeInactive, r);
            return r;
        }

        static void Collect(Transform t, bool includeInactive, List<GameObject> r)
        {
            GameObject go = t.m_GameObject;
            if (go.m_Destroyed || (!includeInactive && !go.m_ActiveSelf)) return;
            r.Add(go);
            foreach (Transform c in t.m_Children.ToArray()) Collect(c, includeInactive, r);
        }

        internal static GameObject FindGlobal(string name, bool includeInactive)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.IndexOf('/') >= 0)
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string first = slash < 0 ? path : path.Substring(0, slash);
                string rest = slash < 0 ? "" : path.Substring(slash + 1);
                foreach (GameObject go in AllSceneObjects(includeInactive))
                {
                    if (go.m_Name != first) continue;
                    if (name.StartsWith("/") && !ReferenceEquals(go.transform.m_Parent, null)) continue;
                    Transform t = go.transform.FindPathNoCreate(rest);
                    if (!ReferenceEquals(t, null) && (includeInactive || t.m_GameObject.activeInHierarchy)) return t.m_GameObject;
                }
                return null;
            }
            foreach (GameObject go in AllSceneObjects(includeInactive))
                if (go.m_Name == name) return go;
            return null;
        }

        /// <summary>Like GameObject.Find("a/b/c") but also reaches inactive objects (an active match comes first).</summary>
        public static GameObject FindPath(string path) { return FindGlobal(path, false) ?? FindGlobal(path, true); }

        // ---------------- components & lifecycle ----------------
        internal static Component AddComponent(GameObject go, Type type, bool hosted)
        {
            if (type == null) throw new ArgumentNullException("type");
            if (typeof(Transform).IsAssignableFrom(type)) return go.transform;
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent: " + type.FullName + " is not a component type");
                return null;
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = go;
            c.m_Hosted = hosted;
            go.m_Components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (!ReferenceEquals(mb, null) && !hosted) RefreshBehaviour(mb);
            return c;
        }

        /// <summary>Adds a component whose lifecycle the loop never calls (driven by an ILRuntime host).</summary>
        public static Component AddHostedComponent(GameObject go, Type type) { return AddComponent(go, type, true); }

        // control types of the stand-in assemblies get added blank when looked up and missing
        internal static bool IsAutoControl(Type type)
        {
            if (type == null || type.IsAbstract || type.IsInterface || !typeof(Component).IsAssignableFrom(type)) return false;
            if (type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour) || typeof(Transform).IsAssignableFrom(type)) return false;
            string asm = type.Assembly.GetName().Name;
            return asm == "UnityEngine" || asm == "Mopsicus.InfiniteScroll";
        }

        static bool ShouldRun(MonoBehaviour mb)
        {
            GameObject go = mb.m_GameObject;
            return !mb.m_Destroyed && !ReferenceEquals(go, null) && go.InScene && go.activeInHierarchy;
        }

        internal static void Refresh(GameObject go)
        {
            if (go.m_Destroyed) return;
            RefreshTree(go.transform);
        }

        static void RefreshTree(Transform t)
        {
            GameObject go = t.m_GameObject;
            if (go.m_Destroyed) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (!ReferenceEquals(mb, null)) RefreshBehaviour(mb);
            }
            foreach (Transform ch in t.m_Children.ToArray()) RefreshTree(ch);
        }

        internal static void RefreshBehaviour(MonoBehaviour mb)
        {
            if (mb.m_Destroyed || mb.m_Destroying) return;
            bool active = ShouldRun(mb);
            if (!active) StopCoroutines(mb, c => true);
            if (mb.m_Hosted) return;
            if (active && !mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Call(mb, "Awake");
                if (mb.m_Destroyed || mb.m_Destroying) return;
                active = ShouldRun(mb);
            }
            bool on = active && mb.m_Enabled;
            if (on != mb.m_OnState)
            {
                mb.m_OnState = on;
                Call(mb, on ? "OnEnable" : "OnDisable");
            }
        }

        internal static MethodInfo FindMethod(Type type, string name, int paramCount)
        {
            string key = type.AssemblyQualifiedName + ":" + name + ":" + paramCount;
            MethodInfo m;
            if (s_Methods.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
            {
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length == paramCount && !mi.IsGenericMethodDefinition) { m = mi; break; }
            }
            s_Methods[key] = m;
            return m;
        }

        // calls a parameterless message method (any access, inherited); exceptions are logged
        internal static object Call(Component c, string name)
        {
            MethodInfo m = FindMethod(c.GetType(), name, 0);
            if (m == null) return null;
            try { return m.Invoke(c, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
            return null;
        }

        // ---------------- coroutines ----------------
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (!ReferenceEquals(owner.m_GameObject, null) && !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogWarning("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine();
            co.m_Owner = owner;
            co.m_Root = routine;
            co.m_MethodName = methodName;
            co.m_Stack.Push(routine);
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
                if (ReferenceEquals(co.m_Owner, owner) && !co.m_Done && match(co)) Finish(co);
        }

        internal static bool HasCoroutine(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine co in s_Coroutines)
                if (ReferenceEquals(co.m_Owner, owner) && !co.m_Done && match(co)) return true;
            return false;
        }

        static void Finish(Coroutine co)
        {
            co.m_Done = true;
            co.m_Stack.Clear();
            s_Coroutines.Remove(co);
        }

        static void Advance(Coroutine co)
        {
            co.m_WaitUntil = -1;
            co.m_EndOfFrame = -1;
            co.m_WaitFor = null;
            co.m_WaitOp = null;
            while (!co.m_Done)
            {
                if (co.m_Stack.Count == 0) { Finish(co); return; }
                IEnumerator top = co.m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(co); return; }
                if (co.m_Done) return;
                if (!moved) { co.m_Stack.Pop(); continue; }
                object y = top.Current;
                co.m_ResumeFrame = Time.s_FrameCount + 1;
                if (y == null) return;
                WaitForSeconds ws = y as WaitForSeconds;
                if (ws != null) { co.m_WaitUntil = Time.s_Time + ws.m_Seconds; return; }
                if (y is WaitForEndOfFrame) { co.m_EndOfFrame = s_InEndOfFrame ? Time.s_FrameCount + 1 : Time.s_FrameCount; return; }
                Coroutine other = y as Coroutine;
                if (other != null) { if (!other.m_Done) co.m_WaitFor = other; return; }
                AsyncOperation op = y as AsyncOperation;
                if (op != null) { if (!op.m_IsDone) co.m_WaitOp = op; return; }
                IEnumerator nested = y as IEnumerator;
                if (nested != null)
                {
                    // a CustomYieldInstruction is polled from the next frame on, like in Unity
                    co.m_Stack.Push(nested);
                    if (nested is CustomYieldInstruction) return;
                    continue;
                }
                return; // any other value: next frame
            }
        }

        static bool Ready(Coroutine co, bool endOfFramePhase)
        {
            if (endOfFramePhase) return co.m_EndOfFrame >= 0 && co.m_EndOfFrame <= Time.s_FrameCount;
            if (co.m_EndOfFrame >= 0) return false;
            if (co.m_ResumeFrame > Time.s_FrameCount) return false;
            if (co.m_WaitUntil >= 0 && Time.s_Time + 1e-6 < co.m_WaitUntil) return false;
            if (co.m_WaitFor != null && !co.m_WaitFor.m_Done) return false;
            if (co.m_WaitOp != null && !co.m_WaitOp.m_IsDone) return false;
            return true;
        }

        static void RunCoroutines(bool endOfFramePhase)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                MonoBehaviour owner = co.m_Owner;
                if (owner.m_Destroyed || ReferenceEquals(owner.m_GameObject, null) || !owner.m_GameObject.activeInHierarchy) { Finish(co); continue; }
                if (!Ready(co, endOfFramePhase)) continue;
                Advance(co);
            }
        }

        // ---------------- frame ----------------
        /// <summary>One frame: pending scene load, clock, Start/Update, coroutines, LateUpdate, end of frame, destroys.</summary>
        public static void Step(float deltaTime)
        {
            if (s_PendingScene >= 0)
            {
                int idx = s_PendingScene;
                AsyncOperation op = s_PendingSceneOp;
                s_PendingScene = -1;
                s_PendingSceneOp = null;
                LoadSceneNow(idx);
                // The whole load finishes within one Step: the scene is built and its operation
                // marked done at once, progress jumping straight to 1, where Unity loads
                // asynchronously over frames.
                if (op != null) op.Finish();
            }
            Time.Advance(deltaTime);
            List<MonoBehaviour> list = Running();
            foreach (MonoBehaviour mb in list)
            {
                if (mb.m_Started || !IsRunning(mb)) continue;
                mb.m_Started = true;
                IEnumerator e = Call(mb, "Start") as IEnumerator;
                if (e != null && IsRunning(mb)) StartCoroutine(mb, e, "Start");
            }
            // Step has no FixedUpdate phase and never calls FixedUpdate, which Unity runs on its
            // own fixed timestep.
            foreach (MonoBehaviour mb in list)
                if (mb.m_Started && IsRunning(mb)) Call(mb, "Update");
            RunCoroutines(false);
            foreach (MonoBehaviour mb in list)
                if (mb.m_Started && IsRunning(mb)) Call(mb, "LateUpdate");
            s_InEndOfFrame = true;
            try { RunCoroutines(true); }
            finally { s_InEndOfFrame = false; }
            ProcessDestroys();
        }

        // Application.Quit: OnApplicationQuit on every running behaviour
        internal static void BroadcastQuit()
        {
            foreach (MonoBehaviour mb in Running()) Call(mb, "OnApplicationQuit");
        }

        static bool IsRunning(MonoBehaviour mb) { return !mb.m_Destroyed && mb.m_OnState && ShouldRun(mb); }

        static List<MonoBehaviour> Running()
        {
            List<MonoBehaviour> r = new List<MonoBehaviour>();
            foreach (GameObject go in AllSceneObjects(false))
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.m_Components)
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (!ReferenceEquals(mb, null) && !mb.m_Hosted && mb.m_OnState) r.Add(mb);
                }
            }
            return r;
        }

        // ---------------- destroy ----------------
        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
            s_PendingDestroy.Add(new KeyValuePair<Object, double>(obj, Time.s_Time + t));
        }

        static void ProcessDestroys()
        {
            if (s_PendingDestroy.Count == 0) return;
            List<KeyValuePair<Object, double>> due = new List<KeyValuePair<Object, double>>();
            for (int i = 0; i < s_PendingDestroy.Count; i++)
            {
                if (s_PendingDestroy[i].Value <= Time.s_Time + 1e-6)
                {
                    due.Add(s_PendingDestroy[i]);
                    s_PendingDestroy.RemoveAt(i);
                    i--;
                }
            }
            // Due objects are destroyed only here, after LateUpdate and end-of-frame coroutines,
            // so an object whose destroy fell due this frame still gets both; Unity finishes
            // destruction before rendering, ahead of WaitForEndOfFrame.
            foreach (KeyValuePair<Object, double> p in due) DestroyNow(p.Key);
        }

        internal static void DestroyNow(Object o)
        {
            if (ReferenceEquals(o, null) || o.m_Destroyed || o.m_Destroying) return;
            GameObject go = o as GameObject;
            if (!ReferenceEquals(go, null))
            {
                DestroyTree(go.transform);
                Transform p = go.transform.m_Parent;
                if (ReferenceEquals(p, null)) RemoveRoot(go);
                else p.m_Children.Remove(go.transform);
                go.transform.m_Parent = null;
                return;
            }
            if (o is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
            Component c = o as Component;
            if (!ReferenceEquals(c, null))
            {
                c.m_Destroying = true;
                MonoBehaviour mb = c as MonoBehaviour;
                if (!ReferenceEquals(mb, null))
                {
                    StopCoroutines(mb, x => true);
                    if (!mb.m_Hosted)
                    {
                        if (mb.m_OnState) { mb.m_OnState = false; Call(mb, "OnDisable"); }
                        if (mb.m_Awoken) Call(mb, "OnDestroy");
                    }
                }
                c.m_Destroyed = true;
                if (!ReferenceEquals(c.m_GameObject, null)) c.m_GameObject.m_Components.Remove(c);
                return;
            }
            o.m_Destroyed = true;
        }

        static void DestroyTree(Transform t)
        {
            GameObject go = t.m_GameObject;
            go.m_Destroying = true;
            foreach (Component c in go.m_Components.ToArray())
            {
                c.m_Destroying = true;
                MonoBehaviour mb = c as MonoBehaviour;
                if (!ReferenceEquals(mb, null) && !mb.m_Hosted && mb.m_OnState) { mb.m_OnState = false; Call(mb, "OnDisable"); }
            }
            foreach (Transform ch in t.m_Children.ToArray()) DestroyTree(ch);
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (!ReferenceEquals(mb, null))
                {
                    StopCoroutines(mb, x => true);
                    if (!mb.m_Hosted && mb.m_Awoken) Call(mb, "OnDestroy");
                }
                c.m_Destroyed = true;
            }
            go.m_Destroyed = true;
        }

        // ---------------- scenes ----------------
        /// <summary>Registers the builder of a scene; SceneManager.LoadScene(index|name) runs it at the start of the next Step.</summary>
        public static void RegisterScene(int buildIndex, string name, Action build)
        {
            s_Scenes[buildIndex] = new KeyValuePair<string, Action>(name, build);
        }

        internal static int SceneIndexOf(string name)
        {
            foreach (KeyValuePair<int, KeyValuePair<string, Action>> p in s_Scenes)
                if (string.Equals(p.Value.Key, name, StringComparison.OrdinalIgnoreCase) || p.Value.Key.EndsWith("/" + name)) return p.Key;
            return -1;
        }

        internal static string SceneName(int index)
        {
            KeyValuePair<string, Action> s;
            return s_Scenes.TryGetValue(index, out s) ? s.Key : null;
        }

        internal static int SceneCount { get { return s_Scenes.Count; } }

        internal static void RequestScene(int buildIndex, AsyncOperation op)
        {
            if (!s_Scenes.ContainsKey(buildIndex))
            {
                Debug.LogError("Scene with build index " + buildIndex + " couldn't be loaded because it has not been registered");
                return;
            }
            s_PendingScene = buildIndex;
            s_PendingSceneOp = op;
        }

        /// <summary>Loads a registered scene immediately (destroys the current scene's roots except DontDestroyOnLoad ones).</summary>
        public static void LoadSceneNow(int buildIndex)
        {
            KeyValuePair<string, Action> s;
            if (!s_Scenes.TryGetValue(buildIndex, out s)) throw new ArgumentException("scene " + buildIndex + " is not registered");
            Scene old = SceneManager.GetActiveScene();
            foreach (GameObject go in s_Roots.ToArray())
                if (!go.m_DontDestroy) DestroyNow(go);
            if (old.IsValid()) SceneManager.RaiseUnloaded(old);
            Scene scene = new Scene(buildIndex, s.Key);
            SceneManager.SetActive(scene);
            Time.s_LevelLoadTime = Time.s_Time;
            if (s.Value != null)
            {
                try { s.Value(); }
                catch (Exception e) { Debug.LogException(e); }
            }
            SceneManager.RaiseLoaded(scene, LoadSceneMode.Single);
        }

        /// <summary>Destroys everything, clears PlayerPrefs in memory, time = 0.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_Roots.ToArray()) DestroyNow(go);
            s_Roots.Clear();
            s_Coroutines.Clear();
            s_PendingDestroy.Clear();
            s_PendingScene = -1;
            s_PendingSceneOp = null;
            SceneManager.SetActive(default(Scene));
            PlayerPrefs.ResetMemory();
            Time.Reset();
            QuitRequested = false;
        }

        // ---------------- instantiate ----------------
        internal static Object Clone(Object original, Transform parent, bool worldPositionStays, Pose? pose)
        {
            if (ReferenceEquals(original, null) || original.m_Destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject;
            Component srcComp = original as Component;
            if (ReferenceEquals(srcGo, null) && !ReferenceEquals(srcComp, null)) srcGo = srcComp.m_GameObject;
            if (ReferenceEquals(srcGo, null))
            {
                // Objects outside a GameObject are copied with MemberwiseClone, so reference
                // fields such as lists are shared with the original, whereas Unity's Instantiate
                // copies their serialized data into new ones.
                Object copy = (Object)CloneShallow(original);
                copy.NewInstanceID();
                copy.m_Name = original.m_Name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(srcGo.transform, map);
            clone.m_Name = srcGo.m_Name + "(Clone)";
            foreach (KeyValuePair<Object, Object> p in map)
            {
                Component from = p.Key as Component;
                if (!ReferenceEquals(from, null)) CopyFields(from, (Component)p.Value, map);
            }
            Transform ct = clone.transform;
            Transform st = srcGo.transform;
            if (pose.HasValue)
            {
                // A pose's position and rotation are stored as local values and, under a parent,
                // only the position is later re-set through position, so the rotation stays
                // parent-relative; with worldPositionStays the source's world rotation and lossy
                // scale likewise become local values, whereas Unity treats both as world-space
                // values under any rotated or scaled parent.
                ct.m_LocalPosition = pose.Value.position;
                ct.m_LocalRotation = pose.Value.rotation;
                ct.m_LocalScale = st.m_LocalScale;
            }
            else if (worldPositionStays)
            {
                ct.m_LocalPosition = st.position;
                ct.m_LocalRotation = st.rotation;
                ct.m_LocalScale = st.lossyScale;
            }
            // the clone is attached (and its lifecycle runs) only once the whole tree is built
            if (!ReferenceEquals(parent, null))
            {
                parent.m_Children.Add(ct);
                ct.m_Parent = parent;
                if (worldPositionStays || pose.HasValue) ct.position = pose.HasValue ? pose.Value.position : st.position;
            }
            else AddRoot(clone);
            clone.m_Template = false;
            Refresh(clone);
            Object mappedComp;
            if (!ReferenceEquals(srcComp, null) && map.TryGetValue(srcComp, out mappedComp)) return mappedComp;
            return clone;
        }

        static GameObject CloneTree(Transform src, Dictionary<Object, Object> map)
        {
            GameObject sgo = src.m_GameObject;
            GameObject go = new GameObject(sgo.m_Name);
            RemoveRoot(go);
            go.m_Template = true; // detached until Clone attaches the root
            go.m_ActiveSelf = sgo.m_ActiveSelf;
            go.layer = sgo.layer;
            go.tag = sgo.tag;
            map[sgo] = go;
            // Every GameObject here carries a RectTransform, where Unity gives most objects a
            // plain Transform, so the cast holds for any source.
            RectTransform rt = go.m_Transform, srt = (RectTransform)src;
            map[src] = rt;
            rt.m_LocalPosition = srt.m_LocalPosition;
            rt.m_LocalRotation = srt.m_LocalRotation;
            rt.m_LocalScale = srt.m_LocalScale;
            rt.anchorMin = srt.anchorMin;
            rt.anchorMax = srt.anchorMax;
            rt.pivot = srt.pivot;
            rt.sizeDelta = srt.sizeDelta;
            foreach (Component c in sgo.m_Components)
            {
                if (c is Transform || c.m_Hosted || c.m_Destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.m_GameObject = go;
                Behaviour sb = c as Behaviour;
                if (!ReferenceEquals(sb, null)) ((Behaviour)n).m_Enabled = sb.m_Enabled;
                go.m_Components.Add(n);
                map[c] = n;
            }
            foreach (Transform ch in src.m_Children)
            {
                if (ch.m_GameObject.m_Destroyed) continue;
                GameObject cgo = CloneTree(ch, map);
                cgo.m_Template = false;
                cgo.m_Transform.m_Parent = rt;
                rt.m_Children.Add(cgo.m_Transform);
            }
            return go;
        }

        static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();

        static FieldInfo[] CopyableFields(Type type)
        {
            FieldInfo[] r;
            if (s_Fields.TryGetValue(type, out r)) return r;
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsLiteral) continue;
                    Type ft = f.FieldType;
                    // Only value-type, string and UnityEngine.Object fields of any access are
                    // copied, readonly ones excepted; Unity copies serialized fields, which leaves
                    // out private fields lacking SerializeField but includes arrays, lists and
                    // serializable classes, none of which are copied here and so keep what the
                    // constructor set.
                    if (ft.IsValueType || ft == typeof(string) || typeof(Object).IsAssignableFrom(ft)) list.Add(f);
                }
            }
            r = list.ToArray();
            s_Fields[type] = r;
            return r;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in CopyableFields(from.GetType()))
            {
                object v = f.GetValue(from);
                Object uo = v as Object;
                if (!ReferenceEquals(uo, null))
                {
                    Object mapped;
                    if (map.TryGetValue(uo, out mapped)) v = mapped;
                    else if (uo is Component && ((Component)uo).m_Hosted) v = null; // hosted components are re-created by their host
                }
                f.SetValue(to, v);
            }
        }

        static readonly MethodInfo s_MemberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
        static object CloneShallow(object o) { return s_MemberwiseClone.Invoke(o, null); }
    }
}
