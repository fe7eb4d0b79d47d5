/*
 * Loads Unity assets by path prefix (prefab_p, sound_p, item_p, common_p) through the Load method
 * of the class, adding null handling and callbacks. LoadAtlas caches each atlas's sprites in
 * atlasMap, sorted by the number in each sprite name. It uses pooled SrcBean wrappers to carry
 * each sprite and its number through the sort, then returns them to the pool.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.U2D;
using Object = UnityEngine.Object;

public static partial class ResourcesLoader
{
    private static Dictionary<string, object> prefabsCache = new Dictionary<string, object>();
    /// <summary>
    /// Holds sorted sprite arrays per atlas path. A cache hit hands back the same array instance,
    /// so a caller that edits it changes what every later caller receives.
    /// </summary>
    private static Dictionary<string, Sprite[]> atlasMap = new Dictionary<string, Sprite[]>();

    /// <summary>
    /// 加载预制体
    /// </summary>
    /// <param name="path">资源路径</param>
    /// <returns></returns>
    public static Transform LoadPrefab(string path, System.Action<GameObject> prefab, bool store = true)
    {
        // The callback receives null when the prefab is missing, so callers must handle both
        // outcomes. The return value mirrors the callback.
        GameObject loadGameObj = Load<GameObject>("prefab_p/" + path, null, store);
        if (loadGameObj == null)
        {
            Debug.LogWarning("Not Found Prefab " + path);
            if (prefab != null) prefab(null);
            return null;
        }

        if (prefab != null) prefab(loadGameObj);
        return loadGameObj.transform;
    }

    /// <summary>
    /// 加载图集
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static Sprite[] LoadAtlas(string path, System.Action<Sprite[]> call = null, bool store = true)
    {
        Sprite[] _sprites;
        //以路径为键，如果缓存中有就直接拿出来用
        if (atlasMap.ContainsKey(path))
        {
            _sprites = atlasMap[path];
            if (call != null) call(_sprites);
            return _sprites;
        }

        // Loaded with store set to false because the sorted sprite array, not the atlas, is cached
        // here. A missing atlas is not cached, so the next call tries again, and the callback is
        // not invoked.
        SpriteAtlas atlas = Load<SpriteAtlas>(path, null, false);
        if (atlas == null)
        {
            Debug.LogError("图集资源不存在" + path);
            return null;
        }

        Sprite[] sprites = atlas.AllSprite();
        List<SrcBean> srcBeans = new List<SrcBean>();
        foreach (var one in sprites)
        {
            srcBeans.Add(SrcBean.ReadOne(one));
        }
        // Bubble sort by name number, ascending, that stops at the first pass with no swap. For
        // example, numbers 3,1,2 become 1,2,3 after one pass, and the second pass confirms the
        // order.
        for (int i = 0; i < srcBeans.Count; i++)
        {
            bool change = false;
            for (int j = 0; j < srcBeans.Count - 1; j++)
            {
                SrcBean srcBean = srcBeans[j];
                SrcBean nextBean = srcBeans[j + 1];
                if (srcBean.nameNum > nextBean.nameNum)
                {
                    srcBeans[j] = nextBean;
                    srcBeans[j + 1] = srcBean;
                    change = true;
                }
            }

            if (!change) break;
        }
        // The sorted order is written back into the same array from AllSprite. Each bean is
        // returned to the pool only after its sprite has been copied out.
        for (int i = 0; i < srcBeans.Count; i++)
        {
            sprites[i] = srcBeans[i].obj as Sprite;
            srcBeans[i].Return();
        }
        atlasMap[path] = sprites;
        if (call != null) call(sprites);
        return sprites;
    }

    public static Sprite LoadAtlasSprite(string path, string spriteName)
    {
        SpriteAtlas atlas = Load<SpriteAtlas>(path, null);
        if (atlas == null)
        {
            Debug.LogWarning(path + " not found in resource");
            return null;
        }

        return atlas.GetSprite(spriteName);
    }

    public static Transform getItemSlotPrefab()
    {
        return LoadPrefab("item/itemSlot");
    }

    public static AudioClip GetSound(string path, System.Action<AudioClip> action= null)
    {
        return Load<AudioClip>("sound_p/" + path, action);
    }

    public static Transform LoadPrefab(string path)
    {
        GameObject loadGameObj = Load<GameObject>("prefab_p/" + path);
        if (loadGameObj == null)
        {
            Debug.LogError("prefab not found in ：" + path);
            return null;
        }

        return loadGameObj.transform;
    }

    public static Sprite GetRoleFrameImage(string name)
    {
        SpriteAtlas atlas = Load<SpriteAtlas>("common_p/role");
        return atlas.GetSprite(name);
    }

    /// <summary>
    /// Returns null if the item config is missing. Otherwise the config's Looks field is the sprite
    /// name looked up in the shared item atlas.
    /// </summary>
    public static Sprite LoadItemImg(this int itemId)
    {
        var cnf = extendOfConfig.GetConfigById<PlanTable.Item>(itemId);
        if (cnf == null) return null;
        SpriteAtlas atlas = Load<SpriteAtlas>("item_p/item");
        return atlas.GetSprite(cnf.Looks);
    }
}

/// <summary>
/// A reusable wrapper that pairs an asset with the number FindDigit reads from its name, so sprites
/// can be sorted by that number.
/// </summary>
class SrcBean : System.IComparable<SrcBean>
{
    public object obj;
    public int nameNum;
    private static Queue<SrcBean> pool = new Queue<SrcBean>();

    /// <summary>
    /// Reuses a pooled instance when one is free and overwrites both fields, so nothing carries
    /// over from its previous use.
    /// </summary>
    public static SrcBean ReadOne(Object obj)
    {
        if (pool.Count > 0)
        {
            var read = pool.Dequeue();
            read.obj = obj;
            read.nameNum = obj.name.FindDigit();
            return read;
        }
        else
            return new SrcBean()
            {
                obj = obj,
                nameNum = obj.name.FindDigit()
            };
    }

    public void Return()
    {
        // Clears the asset reference before pooling. The caller must not touch this bean
        // afterwards, since a later ReadOne may hand it out again.
        obj = null;
        nameNum = 0;
        pool.Enqueue(this);
    }

    public int CompareTo(SrcBean other)
    {
        // Orders by nameNum ascending, the same order LoadAtlas produces.
        if (nameNum > other.nameNum) return 1;
        if (nameNum < other.nameNum) return -1;
        return 0;
    }
}
