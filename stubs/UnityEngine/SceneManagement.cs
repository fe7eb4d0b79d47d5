// Stand-in for UnityEngine.SceneManagement: scenes are builders registered with Engine.RegisterScene.
using System;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene : IEquatable<Scene>
    {
        readonly int m_BuildIndex;
        readonly string m_Name;
        readonly bool m_Valid;

        internal Scene(int buildIndex, string name) { m_BuildIndex = buildIndex; m_Name = name; m_Valid = true; }

        internal static Scene DontDestroyScene { get { return new Scene(-1, "DontDestroyOnLoad"); } }

        public int buildIndex { get { return m_Valid ? m_BuildIndex : -1; } }
        public string name { get { return m_Name; } }
        public string path { get { return m_Name == null ? null : "Assets/Scenes/" + m_Name + ".unity"; } }
        public bool isLoaded { get { return m_Valid; } }
        public int handle { get { return m_Valid ? m_BuildIndex + 1 : 0; } }
        public bool IsValid() { return m_Valid; }
        public int rootCount { get { return GetRootGameObjects().Length; } }

        public GameObject[] GetRootGameObjects()
        {
            System.Collections.Generic.List<GameObject> r = new System.Collections.Generic.List<GameObject>();
            if (!m_Valid) return r.ToArray();
            foreach (GameObject go in Engine.Roots)
                if (go.m_DontDestroy == (m_BuildIndex == -1)) r.Add(go);
            return r.ToArray();
        }

        public static bool operator ==(Scene a, Scene b) { return a.m_Valid == b.m_Valid && a.m_BuildIndex == b.m_BuildIndex && a.m_Name == b.m_Name; }
        public static bool operator !=(Scene a, Scene b) { return !(a == b); }
        public bool Equals(Scene other) { return this == other; }
        public override bool Equals(object other) { return other is Scene && this == (Scene)other; }
        public override int GetHashCode() { return m_BuildIndex; }
    }

    public static class SceneManager
    {
        static Scene s_Active;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        internal static void SetActive(Scene scene)
        {
            Scene old = s_Active;
            s_Active = scene;
            UnityAction<Scene, Scene> h = activeSceneChanged;
            if (h != null && scene.IsValid()) h(old, scene);
        }

        internal static void RaiseLoaded(Scene scene, LoadSceneMode mode)
        {
            UnityAction<Scene, LoadSceneMode> h = sceneLoaded;
            if (h == null) return;
            foreach (Delegate d in h.GetInvocationList())
            {
                try { ((UnityAction<Scene, LoadSceneMode>)d)(scene, mode); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        internal static void RaiseUnloaded(Scene scene)
        {
            UnityAction<Scene> h = sceneUnloaded;
            if (h == null) return;
            foreach (Delegate d in h.GetInvocationList())
            {
                try { ((UnityAction<Scene>)d)(scene); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        public static int sceneCount { get { return s_Active.IsValid() ? 1 : 0; } }
        public static int sceneCountInBuildSettings { get { return Engine.SceneCount; } }

        public static Scene GetActiveScene() { return s_Active; }
        /// <summary>
        /// Never changes the active scene. It only reports whether the given scene already is the
        /// active one.
        /// </summary>
        public static bool SetActiveScene(Scene scene) { return scene == s_Active; }
        /// <summary>
        /// The index is ignored. This stub tracks one scene, so sceneCount is 0 or 1.
        /// </summary>
        public static Scene GetSceneAt(int index) { return s_Active; }
        public static Scene GetSceneByName(string name) { return s_Active.name == name ? s_Active : default(Scene); }
        public static Scene GetSceneByBuildIndex(int buildIndex) { return s_Active.buildIndex == buildIndex ? s_Active : default(Scene); }

        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        /// <summary>
        /// The mode is ignored, so an Additive load is treated like Single instead of adding a
        /// scene as Unity does.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { Engine.RequestScene(sceneBuildIndex, null); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Engine.RequestScene(IndexOf(sceneName), null); }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return LoadSceneAsync(IndexOf(sceneName), mode); }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            AsyncOperation op = new AsyncOperation();
            // Progress starts at 0.9 rather than climbing from 0 as in Unity.
            op.m_Progress = 0.9f;
            Engine.RequestScene(sceneBuildIndex, op);
            return op;
        }

        /// <summary>
        /// Both unload overloads finish at once and unload nothing. sceneUnloaded is not raised
        /// from here.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(int sceneBuildIndex) { AsyncOperation op = new AsyncOperation(); op.Finish(); return op; }
        public static AsyncOperation UnloadSceneAsync(string sceneName) { AsyncOperation op = new AsyncOperation(); op.Finish(); return op; }

        static int IndexOf(string sceneName)
        {
            int i = Engine.SceneIndexOf(sceneName);
            if (i < 0) Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been registered");
            return i;
        }
    }
}
