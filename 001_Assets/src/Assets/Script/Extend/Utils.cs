/*
 * UI extension helpers. They attach click handlers to Transforms, find child components by path
 * with a warning on misses, and parse hex colours. OnPress combines the pointer-down and
 * pointer-up hooks with a TaskHelper repeating task, and returns a PressHandle whose callback runs
 * on release.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 界面常用方法：按钮、按路径查找组件、颜色
/// </summary>
public static class Utils
{
    public const int OneDaySec = 24 * 60 * 60;

    private static Button GetButton(Transform t)
    {
        var btn = t.GetComponent<Button>();
        // A Transform without a Button gains one, so any object can be made clickable. Later calls
        // reuse the same Button.
        if (btn == null) btn = t.gameObject.AddComponent<Button>();
        return btn;
    }

    /// <summary>
    /// 设置按钮点击事件（替换旧的）
    /// </summary>
    public static void Btn(this Transform t, Action call)
    {
        var btn = GetButton(t);
        // Clearing first makes Btn a replace: calling it twice leaves only the second handler,
        // while AddBtnEvent stacks handlers.
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(() => call?.Invoke());
    }

    /// <summary>
    /// 追加按钮点击事件
    /// </summary>
    public static void AddBtnEvent(Transform t, Action call)
    {
        GetButton(t).onClick.AddListener(() => call?.Invoke());
    }

    public static void ButtonEvent(GameObject go, Action call)
    {
        Btn(go.transform, call);
    }

    public static void ButtonUnset(Transform t)
    {
        var btn = t.GetComponent<Button>();
        if (btn != null) btn.onClick.RemoveAllListeners();
    }

    public static T Find<T>(this Transform t, string path)
    {
        var child = t.Find(path);
        if (child == null)
        {
            Debug.LogWarning("Utils.Find: " + t.name + "/" + path + " not found");
            // A missing child gives default(T), which is null for component types, after logging
            // the full path.
            return default(T);
        }
        return child.GetComponent<T>();
    }

    public static T Find<T>(this GameObject go, string path)
    {
        return Find<T>(go.transform, path);
    }

    public static Transform Find(Transform t, string path)
    {
        return t.Find(path);
    }

    public static Transform Find(GameObject go, string path)
    {
        return go.transform.Find(path);
    }

    /// <summary>
    /// UIManager 所在的画布
    /// </summary>
    public static Canvas GetCanvas()
    {
        return UIManager.GetInstance().GetComponentInParent<Canvas>();
    }

    /// <summary>
    /// "RRGGBB" 或 "RRGGBBAA"（可带 #）转颜色
    /// </summary>
    public static Color HexToColor(this string hex)
    {
        hex = hex.TrimStart('#');
        // Each channel is two hex digits scaled to 0..1, and a missing pair counts as 1. So
        // "FF0000" gives opaque red (1,0,0,1), and alpha only comes from the input when there are
        // eight digits.
        float Part(int i) => i + 2 <= hex.Length ? Convert.ToInt32(hex.Substring(i, 2), 16) / 255f : 1f;
        return new Color(Part(0), Part(2), Part(4), Part(6));
    }

    /// <summary>
    /// 按住时先执行一次，之后每 gapMills 毫秒执行一次，松开时停止
    /// </summary>
    public static PressHandle OnPress(Transform t, Action call, int gapMills)
    {
        var handle = new PressHandle();
        TaskHelper.GameTaskCell task = null;
        t.OnEvent(EventTriggerType.PointerDown, _ =>
        {
            // Cancelling a leftover task first stops a second press-down from running two
            // repeating timers.
            task?.Cancel();
            call?.Invoke();
            task = TaskHelper.NewRoundTask(gapMills, cell => call?.Invoke());
        });
        t.OnEvent(EventTriggerType.PointerUp, _ =>
        {
            task?.Cancel();
            task = null;
            handle.cancel?.Invoke();
        });
        return handle;
    }

    public class PressHandle
    {
        internal Action cancel;

        /// <summary>
        /// 松开时调用
        /// </summary>
        public PressHandle OnPressCancel(Action call)
        {
            cancel = call;
            return this;
        }
    }
}
