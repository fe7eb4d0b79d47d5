/*
 * Loads scenes synchronously or asynchronously and runs one completion callback shortly after the
 * load finishes. The static entry points store the target and callback and subscribe a sceneLoaded
 * handler that sets a flag. The persistent instance's Update watches that flag or the async
 * progress and starts WaitTask. WaitTask waits 0.1 seconds, then calls and clears the callback.
 * Only one pending load is tracked at a time, so a second call replaces the first callback.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

public class SceneLoader : MonoBehaviour
{
    private static string curLoadSceneName;
    private static int curLoadSceneLevel;
    private static UnityAction curAction;
    private static Thread thread;
    private static AsyncOperation async;
    private static bool invoke;

    void Awake()
    {
        // The object survives scene changes so that Update keeps polling through the load it is
        // waiting on. The low background priority trades async load speed for steadier frames.
        DontDestroyOnLoad(gameObject);
        Application.backgroundLoadingPriority = UnityEngine.ThreadPriority.Low;
    }

    public static AsyncOperation GetAsync()
    {
        return async;
    }

    public static void LoadScene(string sceneName, UnityAction action = null)
    {
        SceneManager.LoadScene(sceneName, LoadSceneMode.Single);
        curLoadSceneName = sceneName;
        curAction = action;
        SceneManager.sceneLoaded += loadedNameEve;
    }

    public static void LoadScene(int level, UnityAction action = null)
    {
        SceneManager.LoadScene(level, LoadSceneMode.Single);
        curLoadSceneLevel = level;
        curAction = action;
        SceneManager.sceneLoaded += loadedLevelEve;
    }

    public static IEnumerator LoadAsyncScene(string sceneName, UnityAction action = null)
    {
        curLoadSceneName = sceneName;
        curAction = action;
        SceneManager.sceneLoaded += loadedLevelEve;
        yield return new WaitForEndOfFrame();
        async = SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Single);
        yield return async;
    }

    public static IEnumerator LoadAsyncScene(int level, UnityAction action = null)
    {
        curLoadSceneLevel = level;
        curAction = action;
        SceneManager.sceneLoaded += loadedLevelEve;
        yield return new WaitForEndOfFrame();
        async = SceneManager.LoadSceneAsync(level, LoadSceneMode.Single);
        yield return async;
    }

    static void loadedNameEve(Scene s, LoadSceneMode l)
    {
        if (s.name == curLoadSceneName)
        {
            invoke = true;
        }
    }

    static void loadedLevelEve(Scene s, LoadSceneMode l)
    {
        if (s.buildIndex == curLoadSceneLevel)
        {
            invoke = true;
        }
    }

    void Update()
    {
        // Progress is scaled to a whole percent, so the async branch fires only when progress
        // reads 1.0, and the flag branch covers synchronous loads. Clearing async and the flag
        // stops the callback from being scheduled again on later frames.
        if ((async != null && (int)(async.progress * 100) == 100) || invoke)
        {
            async = null;
            StartCoroutine( WaitTask(0.1f));
            invoke = false;
        }
    }

    public static IEnumerator WaitTask(float sec) {
        yield return new WaitForSeconds(sec);
        if (curAction != null)
        {
            curAction();
        }
        curAction = null;
        SceneManager.sceneLoaded -= loadedNameEve;
        
    }
}
