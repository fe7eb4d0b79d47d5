/*
 * Fills one task row from a DailyTaskData record and the task config it points to: the task text,
 * its reward icons, and either a red progress count or a claim button. Claiming sends the reward
 * request and, on reply, runs the caller's callback so the list can reload.
 */
using System;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class TaskCell : MonoBehaviour
{
    private Text taskInfo;
    private Text progress;
    private Text spReward;
    private Transform rewardContent;
    private Transform btn;
    private bool init;

    /// <summary>
    /// Caches the child lookups once, on the first Show call, guarded by init.
    /// </summary>
    private void load()
    {
        if (init)
        {
            return;
        }

        init = true;
        taskInfo = Utils.Find<Text>(transform, "taskInfo");
        progress = Utils.Find<Text>(transform, "progress");
        spReward = Utils.Find<Text>(transform, "spReward");
        rewardContent = transform.Find("reward/v/c");
        btn = transform.Find("btn");
    }

    public void Show(DailyTaskData data, UnityEngine.Events.UnityAction call)
    {
        load();
        // Claimed tasks hide their row and skip the rest.
        if (data.Take)
        {
            gameObject.SetActive(false);
            return;
        }
        
        var net = LogicService.GetInstance().net;
        var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Task>(data.CnfId);
        if (cnf == null) return;
        taskInfo.text = (cnf.TaskType == 1 ? "日常任务:\t" : "周常任务:\t") + cnf.TaskDes;
        spReward.text = "";
        
        rewardContent.CloseAllChild();
        int index = 0;
        foreach (var reward in cnf.RewardItem)
        {
            var arr = reward.Split('#');
            int itemId;
            int count;

            // Reward entries are "itemId#count"; TryParse leaves 0 in either value when its part
            // isn't a number.
            int.TryParse(arr[0], out itemId);
            int.TryParse(arr[1], out count);

            var itemCnf = extendOfConfig.GetConfigById<PlanTable.Item>(itemId);
            int.Parse(arr[1]);
            // The index returned by each call is passed to the next, so rewards take successive
            // child positions.
            index = rewardContent.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), child =>
            {
                var cell = child.GetComponent<ItemSlot>();
                cell.Show(itemId, count);
                cell.SetSize(80, 80);
            });
        }

        // The row counts as complete once Cnt reaches RequireCount. For example, 5 of 5 shows the
        // button, while 3 of 5 shows the red text 3/5 through NumShowChinese.
        if (cnf.RequireCount <= data.Cnt)
        {
            progress.gameObject.SetActive(false);
            btn.gameObject.SetActive(true);
            btn.Btn(() =>
            {
                net.SendDataToServer<ReqTakeDailyTaskReward>(MsgId.TakeDailyTaskReward, req =>
                {
                    req.CnfId = data.CnfId;
                    req.TypeOfTask = cnf.TaskType;
                },false);
                net.RegistFunc<ResTakeDailyTaskReward>(MsgId.TakeDailyTaskReward,res =>
                {
                    ExtentOfTips.Fly("领取成功");
                    call?.Invoke();
                });
            });
        }
        else
        {
            progress.gameObject.SetActive(true);
            btn.gameObject.SetActive(false);
            progress.text = (data.Cnt.NumShowChinese() + "/" + cnf.RequireCount.NumShowChinese()).ColorText("red");
        }
    }
}
