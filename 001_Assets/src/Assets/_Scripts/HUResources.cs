/*
 * Keeps a list of loaded AssetBundles and serves each load from the bundle whose name matches the
 * path's first segment, ignoring case. Bundles are added without duplicates, can be taken out with
 * Backup and put back with AddRangeAssetBundle, and are unloaded all together.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ILRuntimeAdapter
{
    /// <summary>
    /// 热更资源包。ScriptLoader（主工程）通过 ILRuntimeScript.Call/Invoke 调用这些静态方法。
    /// 资源路径的第一段是包名，例如 "prefab_p/login/login" 在 prefab_p 包里。
    /// </summary>
    public static class HUResources
    {
        private static readonly List<AssetBundle> bundles = new List<AssetBundle>();

        public static void AddAssetBundle(AssetBundle bundle)
        {
            // Null and already-listed bundles are ignored, so re-adding a Backup array creates no
            // duplicates.
            if (bundle != null && !bundles.Contains(bundle)) bundles.Add(bundle);
        }

        public static void AddRangeAssetBundle(AssetBundle[] list)
        {
            if (list == null) return;
            foreach (var bundle in list) AddAssetBundle(bundle);
        }

        public static void RemoveAllAssetBundle(bool unloadAllLoadedObjects)
        {
            foreach (var bundle in bundles) bundle.Unload(unloadAllLoadedObjects);
            bundles.Clear();
        }

        /// <summary>
        /// 重新加载程序集前取出当前的包，加载后用 AddRangeAssetBundle 放回去
        /// </summary>
        public static AssetBundle[] Backup()
        {
            return bundles.ToArray();
        }

        private static AssetBundle Find(string path)
        {
            int slash = path.IndexOf('/');
            // A path with no slash, or one that starts with a slash, has no bundle name and gives
            // null, so ResourcesLoader falls back to Resources.
            if (slash <= 0) return null;
            var name = path.Substring(0, slash);
            return bundles.Find(b => string.Equals(b.name, name, System.StringComparison.OrdinalIgnoreCase));
        }

        public static T Load<T>(string path) where T : Object
        {
            var bundle = Find(path);
            // The full path, bundle name included, is the asset name looked up inside the bundle.
            return bundle == null ? null : bundle.LoadAsset<T>(path);
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            var bundle = Find(path);
            return bundle == null ? null : bundle.LoadAssetWithSubAssets<T>(path);
        }
    }
}
