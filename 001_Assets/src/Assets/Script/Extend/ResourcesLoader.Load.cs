/*
 * Resolves a path by trying the hot-update bundles in HUResources first, then Unity's Resources
 * folder, and caches results in prefabsCache keyed by path. Load and LoadAll share that
 * dictionary, so one path can hold either a single asset or an array.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static partial class ResourcesLoader
{
    /// <summary>
    /// 加载资源：先找热更包（HUResources），再找 Resources；store 为 true 时缓存
    /// </summary>
    public static T Load<T>(string path, System.Action<T> call = null, bool store = true) where T : Object
    {
        T ret = null;
        if (prefabsCache.TryGetValue(path, out var cached))
        {
            // An entry of another type, such as an array stored by LoadAll, casts to null. It then
            // falls through to a fresh load that overwrites the entry when store is set.
            ret = cached as T;
        }
        if (ret == null)
        {
            ret = ILRuntimeAdapter.HUResources.Load<T>(path);
            if (ret == null) ret = Resources.Load<T>(path);
            if (ret != null && store) prefabsCache[path] = ret;
        }
        call?.Invoke(ret);
        return ret;
    }

    /// <summary>
    /// 加载路径下的全部资源（如切好的序列帧）；sort 为 true 时按名字里的数字排序
    /// </summary>
    public static T[] LoadAll<T>(string path, bool store = true, bool sort = false) where T : Object
    {
        if (prefabsCache.TryGetValue(path, out var cached) && cached is T[] cachedList)
        {
            return cachedList;
        }
        T[] list = ILRuntimeAdapter.HUResources.LoadAll<T>(path);
        if (list == null || list.Length == 0) list = Resources.LoadAll<T>(path);
        if (sort) list = list.OrderBy(o => o.name.FindDigit()).ToArray();
        if (store) prefabsCache[path] = list;
        return list;
    }
}
