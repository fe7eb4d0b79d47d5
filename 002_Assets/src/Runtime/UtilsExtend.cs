/*
 * Extension helpers used across the UI: reusing or cloning child objects for lists, dictionary and
 * enumeration helpers, Unix time, short number strings, duration text, EventTrigger wiring, string
 * cleanup, and DOTween-driven scrolling and waits. The list helpers work as a pair. CloseAllChild
 * hides every child, then ReloadViewListWithOldChild is called once per item with the index it
 * last returned, reusing or cloning children in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.U2D;
using UnityEngine.UI;

/// <summary>
/// 通用扩展：列表复用、时间、数字显示、事件
/// </summary>
public static class UtilsExtend
{
    public const int OneMinMills = 60 * 1000;

    /// <summary>
    /// 复用 parent 下第 index 个子物体，不够时用第一个子物体为模板克隆；激活后交给 init，返回下一个下标。
    /// 调用前一般先 CloseAllChild 把旧的子物体全部关掉。
    /// </summary>
    public static int ReloadViewListWithOldChild(this Transform parent, int index, Action<Transform> init)
    {
        return ReloadViewListWithOldChild(parent, index, null, init);
    }

    /// <summary>
    /// 同上，不够时用 prefab 克隆（prefab 为空则用第一个子物体）
    /// </summary>
    public static int ReloadViewListWithOldChild(this Transform parent, int index, Transform prefab, Action<Transform> init)
    {
        Transform child;
        if (index < parent.childCount)
        {
            child = parent.GetChild(index);
        }
        else
        {
            // With no prefab, child 0 is the template. It still serves after CloseAllChild hid it:
            // the clone starts inactive and SetActive(true) below shows it.
            var template = prefab != null ? prefab : (parent.childCount > 0 ? parent.GetChild(0) : null);
            if (template == null)
            {
                Debug.LogError("ReloadViewListWithOldChild: no template under " + parent.name);
                // Returning the same index produces no item, and the caller's next call retries
                // the same slot.
                return index;
            }
            // Instantiate appends the clone as the last child, so the clone only lands at position
            // index when index equals childCount. Indexes must therefore go up by one from 0.
            child = UnityEngine.Object.Instantiate(template.gameObject, parent).transform;
        }
        child.gameObject.SetActive(true);
        init?.Invoke(child);
        return index + 1;
    }

    /// <summary>
    /// 关闭所有子物体（destroy 为 true 时销毁）
    /// </summary>
    public static void CloseAllChild(this Transform parent, bool destroy = false)
    {
        // Unity delays Destroy until the end of the frame, so with destroy true the children still
        // count in childCount for the rest of this frame.
        for (int i = parent.childCount - 1; i >= 0; i--)
        {
            var child = parent.GetChild(i).gameObject;
            if (destroy)
                UnityEngine.Object.Destroy(child);
            else
                child.SetActive(false);
        }
    }

    public static V GetValue<K, V>(this Dictionary<K, V> dic, K key)
    {
        // A null dictionary, a null key or a missing key all give default. For int this is 0, so
        // an absent key and a stored 0 look the same.
        if (dic == null || key == null) return default(V);
        return dic.TryGetValue(key, out var value) ? value : default(V);
    }

    public static string ColorText(this string text, string color)
    {
        // Unity rich-text tag. color can be a name such as red or a hex value such as #FF0000.
        return "<color=" + color + ">" + text + "</color>";
    }

    /// <summary>
    /// 遍历，call 返回 false 时停止
    /// </summary>
    public static void Each<T>(this IEnumerable<T> list, Func<T, bool> call)
    {
        if (list == null) return;
        foreach (var item in list)
        {
            if (!call(item)) break;
        }
    }

    public static void Each<K, V>(this Dictionary<K, V> dic, Func<K, V, bool> call)
    {
        if (dic == null) return;
        foreach (var pair in dic)
        {
            if (!call(pair.Key, pair.Value)) break;
        }
    }

    public static long CurTimeOfSeconds()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    public static long CurTimeOfMills()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    public static string NumShow(this int num)
    {
        return NumShow((long)num);
    }

    /// <summary>
    /// 简写：1.2K、3.4M、5.6B
    /// </summary>
    public static string NumShow(this long num)
    {
        long abs = Math.Abs(num);
        // Below 10000 in magnitude the full number is shown, so 9999 stays as it is while 12345
        // becomes 12.34K.
        if (abs < 10000) return num.ToString();
        if (abs < 1000000) return Short(num, 1000, "K");
        if (abs < 1000000000) return Short(num, 1000000, "M");
        return Short(num, 1000000000, "B");
    }

    public static string NumShowChinese(this int num)
    {
        return NumShowChinese((long)num);
    }

    /// <summary>
    /// 中文简写：12345 -> 1.23万，123456789 -> 1.23亿
    /// </summary>
    public static string NumShowChinese(this long num)
    {
        long abs = Math.Abs(num);
        if (abs < 10000) return num.ToString();
        if (abs < 100000000) return Short(num, 10000, "万");
        return Short(num, 100000000, "亿");
    }

    // 保留两位小数（截断，不进位）
    private static string Short(long num, long unit, string suffix)
    {
        // Integer division truncates toward zero at each step. For example, 1,250,000 with unit
        // 1,000,000 gives hundredths 125, whole 1 and frac 25, so 1.25M. A negative input such as
        // -12345 with K gives -1234, -12 and 34, so -12.34K.
        long hundredths = num / (unit / 100);
        long whole = hundredths / 100;
        long frac = Math.Abs(hundredths % 100);
        // A zero fraction is dropped and a trailing zero is trimmed: frac 0 gives 1M, frac 20
        // gives 1.2M, and frac 5 gives 1.05M.
        string s = frac == 0 ? whole.ToString() : (frac % 10 == 0 ? whole + "." + frac / 10 : whole + "." + frac.ToString("00"));
        return s + suffix;
    }

    public static string GetDay(this int seconds)
    {
        return GetDay((long)seconds);
    }

    /// <summary>
    /// 秒数显示为 x天x小时x分x秒（只显示最高的非零单位起）
    /// </summary>
    public static string GetDay(this long seconds)
    {
        // A negative input shows as 0秒.
        if (seconds < 0) seconds = 0;
        long day = seconds / 86400;
        long hour = seconds % 86400 / 3600;
        long min = seconds % 3600 / 60;
        long sec = seconds % 60;
        var sb = new StringBuilder();
        // Once a higher unit is shown, every lower unit follows even when zero. For example, 3661
        // gives 1小时1分1秒 and 86400 gives 1天0小时0分0秒.
        if (day > 0) sb.Append(day).Append("天");
        if (day > 0 || hour > 0) sb.Append(hour).Append("小时");
        if (day > 0 || hour > 0 || min > 0) sb.Append(min).Append("分");
        sb.Append(sec).Append("秒");
        return sb.ToString();
    }

    /// <summary>
    /// 给物体加一个事件（同类型的旧事件会被替换）
    /// </summary>
    public static void OnEvent(this Transform t, EventTriggerType type, Action<BaseEventData> call)
    {
        var trigger = t.GetComponent<EventTrigger>();
        if (trigger == null) trigger = t.gameObject.AddComponent<EventTrigger>();
        // Only entries of the same event type are removed, so each type keeps one listener while
        // other types stay.
        trigger.triggers.RemoveAll(e => e.eventID == type);
        var entry = new EventTrigger.Entry { eventID = type };
        entry.callback.AddListener(data => call(data));
        trigger.triggers.Add(entry);
    }

    public static void EventCancel(Transform t)
    {
        var trigger = t.GetComponent<EventTrigger>();
        // Removes the entries of every event type but leaves the EventTrigger component on the
        // object.
        if (trigger != null) trigger.triggers.Clear();
    }

    /// <summary>
    /// 当前点击（鼠标/触摸）位置，转换到 t 的本地坐标
    /// </summary>
    public static Vector3 CurClickPosition(Transform t)
    {
        // Input.mousePosition is in screen pixels and is used here as a world point, so the result
        // is right only where world and screen coordinates match, as on a Screen Space - Overlay
        // canvas.
        return t.InverseTransformPoint(Input.mousePosition);
    }

    public static List<T2> ToTypeList<T1, T2>(IEnumerable<T1> list)
    {
        // Cast only unboxes or converts references, so casting a list of int to long throws
        // InvalidCastException when the list is enumerated.
        return list.Cast<T2>().ToList();
    }

    /// <summary>
    /// 去掉所有数字
    /// </summary>
    public static string replaceAllDigt(string str)
    {
        return string.IsNullOrEmpty(str) ? str : Regex.Replace(str, "[0-9]", "");
    }

    public static bool IsNullOrEmpty(this string str)
    {
        return string.IsNullOrEmpty(str);
    }

    /// <summary>
    /// 最后一段数字（帧序号），没有数字返回 0
    /// </summary>
    public static int FindDigit(this string str)
    {
        if (string.IsNullOrEmpty(str)) return 0;
        // The last run of digits wins, so run_02_frame15 gives 15. A run too long for int fails
        // TryParse, which leaves num at 0.
        var matches = Regex.Matches(str, "[0-9]+");
        if (matches.Count == 0) return 0;
        int.TryParse(matches[matches.Count - 1].Value, out var num);
        return num;
    }

    /// <summary>
    /// 遍历直接子物体，call 返回 false 时停止
    /// </summary>
    public static void AllChild(this Transform t, Func<Transform, bool> call)
    {
        for (int i = 0; i < t.childCount; i++)
        {
            if (!call(t.GetChild(i))) break;
        }
    }

    public static Sprite[] AllSprite(this SpriteAtlas atlas)
    {
        var sprites = new Sprite[atlas.spriteCount];
        atlas.GetSprites(sprites);
        return sprites;
    }

    public static void CopyToClibord(this string str)
    {
        GUIUtility.systemCopyBuffer = str;
    }

    public static void ScrollToY(this ScrollRect rect, float y, float duration = 0)
    {
        // Killing by target stops an earlier scroll or wait on this rect. This works because the
        // new tween below is given rect as its target. A y of 1 is the top and 0 is the bottom.
        rect.DOKill();
        if (duration <= 0)
        {
            rect.verticalNormalizedPosition = y;
            return;
        }
        DOTween.To(() => rect.verticalNormalizedPosition, v => rect.verticalNormalizedPosition = v, y, duration).SetTarget(rect);
    }

    public static void SizeTo(this Scrollbar bar, float size, float duration)
    {
        bar.DOKill();
        DOTween.To(() => bar.size, v => bar.size = v, size, duration).SetTarget(bar);
    }

    /// <summary>
    /// 等待 sec 秒的空 Tween（目标是 t，t.DOKill() 可以停止它），用 OnUpdate/OnComplete 挂回调
    /// </summary>
    public static Tween WaitForSeconds(this Transform t, float sec)
    {
        float value = 0;
        return DOTween.To(() => value, v => value = v, 1f, sec).SetTarget(t);
    }
}
