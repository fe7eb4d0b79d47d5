/*
 * Boots the hot-update code from a MonoBehaviour. On Start it waits a frame and loads the
 * "scripts_p" package, whose TextAsset bytes become the interpreted assembly. It then loads the
 * "prefab_p" package, whose hot-update prefab is instantiated under this object. Last, it creates
 * the Updateable coroutine host. Packages are read from StreamingAssets on first install or when
 * the bundled manifest's Version is higher than the JSON stored in PlayerPrefs under "Version",
 * and from Unity's cache otherwise. When the scene named "Update" unloads, the assembly is
 * reloaded from bundles returned by the interpreted HUResources.Backup call.
 */
using LitJson;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ILRuntimeAdapter
{
    public class ScriptLoader : MonoBehaviour
    {
        /// <summary>
        /// Package files sit under StreamingAssets/AssetBundles. Each name is a base name plus
        /// "_p", for example "scripts_p".
        /// </summary>
        private static string AssetBundleFolder = Path.Combine(Application.streamingAssetsPath, "AssetBundles");
        private static string PackageSuffix = "_p";
        private static string PrefabPackage = "prefab" + PackageSuffix;
        
        //因为要在其他地方用到，所以写死了
        private static string ScriptName = "scripts";
        /// <summary>
        /// Unity stores bundle names in lowercase, so lookups compare against
        /// ScriptPackage.ToLower().
        /// </summary>
        private static string ScriptPackage = ScriptName + PackageSuffix;

        //因为在热更脚本里重写了相同的变量名
        private readonly string UpdateScriptName = "hotupdate";

        private IEnumerator Start()
        {
            // Only when an assembly is already loaded, RemoveAllAssetBundle is called in
            // interpreted code before the same packages are loaded again.
            if (ILRuntimeScript.IsInit)
            {
                ILRuntimeScript.Call("ILRuntimeAdapter", "HUResources", "RemoveAllAssetBundle", null, false);
            }

            yield return null;
            yield return Load();
            // Updateable exists only after both packages have loaded. Any RunCoroutine call made
            // before that throws TypeInitializationException.
            Updateable.Attach();
        }

        /// <summary>
        /// Returns the first Unity cache path, or null when no cache path is reported.
        /// </summary>
        private static string GetCache()
        {
            List<string> paths = new List<string>();
            Caching.GetAllCachePaths(paths);
            if (paths.Count > 0)
            {
                return paths.First();
            }
            return null;
        }

        private void OnEnable()
        {
            // The handler unsubscribes itself once it has handled the "Update" scene.
            SceneManager.sceneUnloaded += OnSceneUnloaded;
        }

        static void OnSceneUnloaded(Scene scene)
        {
            if (scene.name == "Update")
            {
                // If no backed-up bundle is named "scripts_p", Array.Find returns null and the
                // chained LoadAsset call throws NullReferenceException.
                var ret = ILRuntimeScript.Invoke<AssetBundle[]>("ILRuntimeAdapter", "HUResources", "Backup", null, null);
                ILRuntimeScript.LoadAssembly(
                    System.Array.Find(ret, (item) => item.name == ScriptPackage.ToLower()).LoadAsset<TextAsset>(ScriptName).bytes
                    , null, null);
                Debug.Log("Reread Assembly");
                ILRuntimeScript.Call("ILRuntimeAdapter", "HUResources", "AddRangeAssetBundle", null, (object)ret);
                SceneManager.sceneUnloaded -= OnSceneUnloaded;
            }
        }

        /// <summary>
        /// Returns the first cached version hash for the package as a string, or null when none is
        /// cached.
        /// </summary>
        public static string GetPackageHash(string packageName)
        {
            List<Hash128> cachedVersions = new List<Hash128>();
            Caching.GetCachedVersions(packageName, cachedVersions);
            if (cachedVersions.Count > 0)
            {
                return cachedVersions.First().ToString();
            }
            return null;
        }

        private void LoadScript(AssetBundle assetBundle)
        {
            // The assembly is loaded before AddAssetBundle is called, so that call runs in the
            // freshly loaded code.
            ILRuntimeScript.LoadAssembly(assetBundle.LoadAsset<TextAsset>(ScriptName).bytes, null, null);
            ILRuntimeScript.Call("ILRuntimeAdapter", "HUResources", "AddAssetBundle", null, assetBundle);
        }

        private void LoadPrefab(AssetBundle assetBundle)
        {
            ILRuntimeScript.Call("ILRuntimeAdapter", "HUResources", "AddAssetBundle", null, assetBundle);
            // The instantiated asset is "prefab_p/hotupdate", parented under this loader's
            // transform.
            Instantiate(assetBundle.LoadAsset<GameObject>($"{PrefabPackage}/{UpdateScriptName}"), transform);
        }

        private IEnumerator Load()
        {
            var path = Path.Combine(Application.streamingAssetsPath, "UpdateManifest.txt");
            UpdateManifest localManifest = null;
            yield return AssetBundleLoader.LoadTextAsset(path, (state, ret) =>
            {
                // A failed read leaves localManifest null, and that is reported below.
                if (!string.IsNullOrEmpty(state))
                {
                    return;
                }
                localManifest = JsonMapper.ToObject<UpdateManifest>(ret);
            });
            if (localManifest == null)
            {
                Debug.LogError("localManifest is null");
                yield break;
            }
            
            // An empty string means no version has been stored yet, which is treated as a first
            // install.
            var json = PlayerPrefs.GetString("Version", "");
            // 第一次安装
            if (json == "")
            {
                yield return LoadPackage(ScriptPackage, LoadScript);
                yield return LoadPackage(PrefabPackage, LoadPrefab);
            }
            // 最新版
            else
            {
                // The stored JSON is compared with the bundled manifest. For example, a bundled
                // Version 5 against a stored 4 clears the cache and loads from StreamingAssets,
                // while equal versions load from the cache.
                var remoteManifest = JsonMapper.ToObject<UpdateManifest>(json);
                //有更新包
                if (localManifest.Version > remoteManifest.Version)
                {
                    //这个要先加载，因为下一个场景会在Resources里找到没有更新的资源
                    Caching.ClearCache();

                    // Both packages load in sequence, scripts first, so the prefab's components
                    // resolve against the new assembly.
                    yield return LoadPackage(ScriptPackage, LoadScript);
                    yield return LoadPackage(PrefabPackage, LoadPrefab);
                }
                //没有更下包，加载本地缓存包
                else
                {
                    yield return LoadCache(ScriptPackage, LoadScript);
                    yield return LoadCache(PrefabPackage, LoadPrefab);
                }
            }
        }

        static IEnumerator LoadPackage(string packageName, System.Action<AssetBundle> onComplete)
        {
            // The bytes are read and turned into an AssetBundle in memory. On failure, onComplete
            // is never called.
            var path = Path.Combine(AssetBundleFolder, packageName);
            yield return AssetBundleLoader.LoadByteAsset(path, (state, bundleBytes) =>
            {
                if (!string.IsNullOrEmpty(state))
                {
                    Debug.LogError($"Load {packageName} Failed {path}");
                    return;
                }
                var assetBundle = AssetBundle.LoadFromMemory(bundleBytes);
                onComplete?.Invoke(assetBundle);
            });
        }
        
        static IEnumerator LoadCache(string packageName, System.Action<AssetBundle> onComplete)
        {
            var path = GetCache();
            // Uses the first cached hash of that package name as the version to request.
            var version = Hash128.Parse(GetPackageHash(packageName));
            CachedAssetBundle cachedAssetBundle = new CachedAssetBundle(packageName, version);
            yield return AssetBundleLoader.LoadAssetBundle(path, cachedAssetBundle, 0, (state, assetBundle) =>
            {
                if (!string.IsNullOrEmpty(state))
                {
                    Debug.LogError($"Load {packageName} Failed {path}");
                    return;
                }
                // On failure an error is logged and onComplete is skipped, so that package stays
                // unloaded.
                onComplete?.Invoke(assetBundle);
            });
        }
    }
}
