/*
 * Shows the daily or weekly task list. OnEnable requests the list from the server. The handler
 * registered in Awake groups the reply by each task's TaskRequire value, fills content with
 * TaskCell rows for the tab in pageType, and rebinds both toggles to the new groups. A cell's
 * claim callback calls OnEnable, so each claim reloads the whole list.
 */
using System.Collections.Generic;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class TaskPage : MonoBehaviour
{
    private Toggle daily;
    private Toggle weekly;
    private Text timeText;
    private Transform content;
    /// <summary>
    /// 0 shows daily tasks and 1 weekly; the value is kept across replies so a reload stays on the
    /// current tab.
    /// </summary>
    private int pageType = 0;

    private void Awake()
    {
        daily = transform.Find("taskBtnGroup/daily").GetComponent<Toggle>();
        weekly = transform.Find("taskBtnGroup/weekly").GetComponent<Toggle>();
        timeText = transform.Find("Text").GetComponent<Text>();

        content = transform.Find("list/port/content");

        LogicService.GetInstance().net.RegistFunc<ResDailyTaskList>(MsgId.DailyTaskList, (res) =>
        {
            var index = 0;
            // This is the time the reply arrived. The weekly countdown subtracts the seconds
            // elapsed since then from WeekLeft, so a later switch to the weekly tab shows a
            // smaller remainder.
            var cur = UtilsExtend.CurTimeOfSeconds();
            timeText.gameObject.SetActive(false);
            var dailyTpMap = new Dictionary<int, List<DailyTaskData>>();
            var weeklyTpMap = new Dictionary<int, List<DailyTaskData>>();
            //按照任务类型分表
            foreach (var cell in res.DailyTasks)
            {
                var cnf = extendOfConfig.GetConfigById<PlanTable.Task>(cell.CnfId);
                // Tasks sharing a TaskRequire value go into one list; for example, three tasks
                // with TaskRequire 2 end up in dailyTpMap[2].
                if (dailyTpMap.TryGetValue(cnf.TaskRequire, out var arr))
                {
                    arr.Add(cell);
                }
                else
                {
                    arr = new List<DailyTaskData>();
                    arr.Add(cell);
                    dailyTpMap[cnf.TaskRequire] = arr;
                }
            }

            foreach (var cell in res.WeeklyTasks)
            {
                var cnf = extendOfConfig.GetConfigById<PlanTable.Task>(cell.CnfId);
                if (weeklyTpMap.TryGetValue(cnf.TaskRequire, out var arr))
                {
                    arr.Add(cell);
                }
                else
                {
                    arr = new List<DailyTaskData>();
                    arr.Add(cell);
                    weeklyTpMap[cnf.TaskRequire] = arr;
                }
            }

            if (pageType == 0)
            {
                // The break leaves only the inner loop, so each TaskRequire group places at most
                // one row: its first unclaimed task.
                foreach (var arr in dailyTpMap.Values)
                foreach (var data in arr)
                {
                    if (data.Take) continue;
                    // The returned index is handed back on the next call, so rows take successive
                    // children of content.
                    index = content.ReloadViewListWithOldChild(index, child =>
                    {
                        child.GetComponent<TaskCell>().Show(data, () => { OnEnable(); });
                    });
                    break;
                }
            }
            else
            {
                timeText.gameObject.SetActive(true);
                timeText.text = "结束剩余时长:" + (res.WeekLeft - (UtilsExtend.CurTimeOfSeconds() - cur)).GetDay();
                foreach (var arr in weeklyTpMap.Values)
                foreach (var data in arr)
                {
                    if (data.Take) continue;
                    index = content.ReloadViewListWithOldChild(index, child =>
                    {
                        child.GetComponent<TaskCell>().Show(data, () => { OnEnable(); });
                    });
                    break;
                }
            }


            // Listeners are cleared on every reply so the toggles act only on the latest maps and
            // response, instead of stacking handlers from earlier replies.
            daily.onValueChanged.RemoveAllListeners();
            weekly.onValueChanged.RemoveAllListeners();
            //切换不同种类
            daily.onValueChanged.AddListener((isOn) =>
            {
                // Toggles also fire when switched off; only the one turned on rebuilds the list.
                if (!isOn) return;
                pageType = 0;
                timeText.gameObject.SetActive(false);
                // Reset so the rebuild starts from the first child of content.
                index = 0;
                foreach (var arr in dailyTpMap.Values)
                foreach (var data in arr)
                {
                    if (data.Take) continue;
                    index = content.ReloadViewListWithOldChild(index, child =>
                    {
                        child.GetComponent<TaskCell>().Show(data, () => { OnEnable(); });
                    });
                    break;
                }
            });
            weekly.onValueChanged.AddListener((isOn) =>
            {
                if (!isOn) return;
                pageType = 1;
                timeText.gameObject.SetActive(true);
                timeText.text = "结束剩余时长:" + (res.WeekLeft - (UtilsExtend.CurTimeOfSeconds() - cur)).GetDay();
                index = 0;
                foreach (var arr in weeklyTpMap.Values)
                foreach (var data in arr)
                {
                    if (data.Take) continue;
                    index = content.ReloadViewListWithOldChild(index, child =>
                    {
                        child.GetComponent<TaskCell>().Show(data, () => { OnEnable(); });
                    });
                    break;
                }
            });
        });
    }

    private void OnEnable()
    {
        // No request fields are set; the reply is handled by the function registered in Awake.
        LogicService.GetInstance().net.SendDataToServer<ReqDailyTaskList>(MsgId.DailyTaskList, null, false);
    }
}
