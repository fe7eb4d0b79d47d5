/*
 * Runs delayed callbacks from the Update of one TaskHelper, the runner, which is the first
 * instance to wake or update. Tasks sit in a static list, and adding or removing one takes a lock
 * on it. Each Update advances a millisecond clock by the frame time, copies the list and runs each
 * due task from the copy. One-shot tasks are removed before their callback runs. Round tasks are
 * rescheduled and stay until ended. Escape key presses are forwarded to escapeAction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 帧循环上的定时任务：下一帧执行、延时执行、循环执行。时间单位毫秒。
/// </summary>
public class TaskHelper : MonoBehaviour
{
    /// <summary>
    /// 按返回键（Escape）时调用
    /// </summary>
    public static Action escapeAction;

    private static TaskHelper runner;
    private static readonly List<GameTaskCell> tasks = new List<GameTaskCell>();
    /// <summary>
    /// Sum of scaled frame time in milliseconds. It only advances in the runner's Update, so time
    /// with no runner, or with timeScale 0, does not count.
    /// </summary>
    private static float nowMills;

    public class GameTaskCell
    {
        /// <summary>
        /// 置为 true 后任务不再执行
        /// </summary>
        public bool end;
        internal float runAt;
        internal float gap;
        internal Action call;
        internal Action<GameTaskCell> roundCall;

        public void Cancel()
        {
            end = true;
        }
    }

    /// <summary>
    /// 下一帧在主线程执行（可以在其他线程调用）
    /// </summary>
    public static void NewTask(Action call)
    {
        // Due at the current clock, but the copy of the list is taken before callbacks run, so a
        // task added from inside a callback waits for the next frame.
        Add(new GameTaskCell { runAt = nowMills, call = call });
    }

    /// <summary>
    /// waitMills 毫秒后执行一次
    /// </summary>
    public static GameTaskCell NewTask(float waitMills, Action call)
    {
        return Add(new GameTaskCell { runAt = nowMills + waitMills, call = call });
    }

    /// <summary>
    /// 每隔 gap 毫秒执行一次，直到 Cancel 或 end = true
    /// </summary>
    public static GameTaskCell NewRoundTask(float gap, Action<GameTaskCell> call)
    {
        return Add(new GameTaskCell { runAt = nowMills + gap, gap = gap, roundCall = call });
    }

    private static GameTaskCell Add(GameTaskCell cell)
    {
        lock (tasks)
        {
            tasks.Add(cell);
        }
        return cell;
    }

    public AudioSource GetAudioSource()
    {
        var source = GetComponent<AudioSource>();
        if (source == null) source = gameObject.AddComponent<AudioSource>();
        return source;
    }

    void Awake()
    {
        if (runner == null) runner = this;
    }

    void OnDestroy()
    {
        if (runner == this) runner = null;
    }

    void Update()
    {
        if (runner == null) runner = this;
        // Any other instance stops here, so tasks and the Escape check run only once per frame.
        if (runner != this) return;

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            escapeAction?.Invoke();
        }

        nowMills += Time.deltaTime * 1000f;
        GameTaskCell[] snapshot;
        lock (tasks)
        {
            snapshot = tasks.ToArray();
        }
        foreach (var cell in snapshot)
        {
            // Cancelled tasks are dropped lazily, on the first pass after end is set.
            if (cell.end)
            {
                Remove(cell);
                continue;
            }
            if (cell.runAt > nowMills) continue;
            try
            {
                if (cell.roundCall != null)
                {
                    // The schedule stays anchored to runAt rather than to now. For example, after
                    // a 350 ms frame a 100 ms task fires once per frame over the following frames
                    // until runAt passes the clock. runAt is advanced before the call, so an
                    // exception in the callback still reschedules it.
                    cell.runAt += Math.Max(cell.gap, 1f);
                    cell.roundCall(cell);
                }
                else
                {
                    // The task is ended and removed before its callback runs, so a callback that
                    // throws is logged and never retried.
                    cell.end = true;
                    Remove(cell);
                    cell.call?.Invoke();
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }

    private static void Remove(GameTaskCell cell)
    {
        lock (tasks)
        {
            tasks.Remove(cell);
        }
    }
}
