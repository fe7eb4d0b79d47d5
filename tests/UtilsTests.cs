/*
 * Tests for the page helpers: reusing and growing list rows, shortening numbers with 万 and 亿,
 * saving values to a file under Application.persistentDataPath through PlayerCache, and running
 * TaskHelper tasks on the frame loop. Each test calls Engine.Reset first, so static engine state
 * left by an earlier test cannot leak in.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The helper rules that the pages rest on: list reuse, number display, the local save.
// They use the in-process UnityEngine stand-in (static state), so they run one at a time.
[Collection("Engine")]
public class UtilsTests
{
    /// <summary>
    /// Builds a parent transform with the given number of empty rows; SetParent with false keeps
    /// each row's local transform.
    /// </summary>
    static Transform NewList(string name, int children)
    {
        var parent = new GameObject(name).transform;
        for (int i = 0; i < children; i++)
            new GameObject("row" + i).transform.SetParent(parent, false);
        return parent;
    }

    [Fact]
    public void ReloadViewListWithOldChild_ReusesOldRowsAndGrowsFromTheFirst()
    {
        Engine.Reset();
        var list = NewList("list", 1);
        var template = list.GetChild(0);

        // Each call returns the next index, so starting from 0 after closing all rows fills them
        // from the top.
        list.CloseAllChild();
        int index = 0;
        foreach (var text in new[] { "a", "b", "c" })
            index = list.ReloadViewListWithOldChild(index, child => child.name = text);

        // One existing row and three calls: row 0 is reused and two rows are added, so the
        // template keeps position 0.
        Assert.Equal(3, index);
        Assert.Equal(3, list.childCount);
        Assert.Same(template, list.GetChild(0));
        Assert.Equal(new[] { "a", "b", "c" }, new[] { list.GetChild(0).name, list.GetChild(1).name, list.GetChild(2).name });
        Assert.True(list.GetChild(2).gameObject.activeSelf);
        var second = list.GetChild(1);

        // shorter list: the first rows are reused, the rest stay closed, nothing new is made
        list.CloseAllChild();
        index = 0;
        // A single call returns 1; rows 1 and 2 stay inactive because nothing reopens them after
        // CloseAllChild.
        index = list.ReloadViewListWithOldChild(index, child => child.name = "x");
        Assert.Equal(1, index);
        Assert.Equal(3, list.childCount);
        Assert.True(list.GetChild(0).gameObject.activeSelf);
        Assert.False(second.gameObject.activeSelf);
        Assert.False(list.GetChild(2).gameObject.activeSelf);
    }

    [Fact]
    public void ReloadViewListWithOldChild_GrowsFromTheGivenPrefab()
    {
        Engine.Reset();
        // An empty list has no row to copy, so new rows have to come from the prefab argument.
        var list = NewList("slots", 0);
        var prefab = new GameObject("itemSlot").transform;
        new GameObject("icon").transform.SetParent(prefab, false);

        int index = 0;
        index = list.ReloadViewListWithOldChild(index, prefab, child => { });
        index = list.ReloadViewListWithOldChild(index, prefab, child => { });

        Assert.Equal(2, index);
        Assert.Equal(2, list.childCount);
        // The new row is a copy rather than the prefab itself, and it carries the prefab's icon
        // child.
        Assert.NotSame(prefab, list.GetChild(0));
        Assert.Equal(1, list.GetChild(1).childCount);
    }

    [Fact]
    public void NumShowChinese_UsesWanAndYi()
    {
        Assert.Equal("9999", 9999.NumShowChinese());
        Assert.Equal("1万", 10000.NumShowChinese());
        // 12345 / 10000 = 1.2345 shows as 1.23万, and 15000 shows as 1.5万 with no trailing zero.
        Assert.Equal("1.23万", 12345.NumShowChinese());
        Assert.Equal("1.5万", 15000L.NumShowChinese());
        // 99999999 / 10000 = 9999.9999. Rounding would give 10000.00, so 9999.99万 shows that extra
        // decimals are cut off.
        Assert.Equal("9999.99万", 99999999L.NumShowChinese());
        Assert.Equal("1.23亿", 123456789L.NumShowChinese());
        Assert.Equal("-2万", (-20000).NumShowChinese());
    }

    [Fact]
    public void PlayerCache_KeepsValuesAcrossARestart()
    {
        string saved = Application.persistentDataPath;
        // A fresh directory for each run keeps a file from an earlier run from making HasKey true.
        string dir = Path.Combine(Path.GetTempPath(), "playercache-" + Guid.NewGuid().ToString("N"));
        try
        {
            Application.persistentDataPath = dir;
            Engine.Reset();
            Assert.False(PlayerCache.HasKey("血药百分比"));
            PlayerCache.StoreInUnity("血药百分比", 80.5);
            PlayerCache.StoreInUnity("自动血药", true);
            PlayerCache.StoreInUnity("血药", 12);
            PlayerCache.StoreInUnity("userAccount", "tester");

            Engine.Reset(); // a restart: the in-memory copy is gone, the file is read again

            Assert.True(PlayerCache.HasKey("血药百分比"));
            Assert.Equal(80.5, PlayerCache.RestoreInUnity<double>("血药百分比"));
            Assert.True(PlayerCache.RestoreInUnity<bool>("自动血药"));
            Assert.Equal(12, PlayerCache.RestoreInUnity<int>("血药"));
            Assert.Equal("tester", PlayerCache.RestoreInUnity<string>("userAccount"));
            // A key that was never stored reads back as the type's default, which is false for
            // bool.
            Assert.False(PlayerCache.RestoreInUnity<bool>("qualitySet"));
        }
        finally
        {
            Application.persistentDataPath = saved;
            Engine.Reset();
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void TaskHelper_RunsDelayedAndRoundTasksOnTheFrameLoop()
    {
        Engine.Reset();
        new GameObject("UIManager").AddComponent<TaskHelper>();
        int nextFrame = 0, delayed = 0, rounds = 0, cancelled = 0;
        TaskHelper.NewTask(() => nextFrame++);
        TaskHelper.NewTask(500, () => delayed++);
        TaskHelper.NewRoundTask(100, cell => { rounds++; if (rounds == 3) cell.end = true; });
        TaskHelper.NewTask(200, () => cancelled++).Cancel();

        // After 0.02 seconds only the next-frame task has run, and the task with delay 500 is
        // still waiting.
        Engine.Step(0.02f);
        Assert.Equal(1, nextFrame);
        Assert.Equal(0, delayed);
        // Twenty steps of 0.05 add one second. The next-frame task does not run again, and the
        // delayed task runs once. The round task stops after its third run sets end, and the
        // cancelled task never runs.
        for (int i = 0; i < 20; i++) Engine.Step(0.05f); // one second

        Assert.Equal(1, nextFrame);
        Assert.Equal(1, delayed);
        Assert.Equal(3, rounds);
        Assert.Equal(0, cancelled);
        Engine.Reset();
    }
}
