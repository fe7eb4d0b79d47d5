/*
 * Monster collection list. Awake groups TujianShow configs by MonName in config order and
 * registers the handler for the data reply, and each enable requests the data again. The reply
 * fills an endless scroll in which each row holds three groups. Each group's slot is drawn by
 * TujianSlot from the reply's kill and taken counts and redraws itself after a reward is taken.
 */
using System;
using System.Collections.Generic;
using LogicSer;
using Mopsicus.InfiniteScroll;
using PlanTable;
using UnityEngine;

public class TuJian : MonoBehaviour
{
    private Transform content;

    private static readonly List<List<TujianShow>> listOfShow = new List<List<TujianShow>>();

    private void Awake()
    {
        scroll = Utils.Find<EndlessScroll>(transform, "MonList");
        foreach (var cnf in ConfigManager.GetConfigList<TujianShow>())
        {
            var flg = false;
            foreach (var list in listOfShow)
            {
                // Groups are found by a linear search on the first entry's MonName, so matching
                // entries join one group even when not adjacent.
                if (list == null || list[0].MonName != cnf.MonName) continue;
                flg = true;
                list.Add(cnf);
                break;
            }

            if (!flg)
            {
                listOfShow.Add(new List<TujianShow>
                {
                    cnf
                });
            }
        }

        var net = LogicService.GetInstance().net;
        net.RegistFunc<ResTujianData>(MsgId.TujianData, res =>
        {
            loadAll(res);
        });
    }

    private void OnEnable()
    {
        var net = LogicService.GetInstance().net;
        net.SendDataToServer<ReqTujianData>(MsgId.TujianData, null);
    }

    private EndlessScroll scroll;

    private void loadAll(ResTujianData res)
    {
        var tmpCount = listOfShow.Count;
        // The row count rounds up, so 7 groups give 3 rows.
        var count = tmpCount % 3 == 0 ? tmpCount / 3 : tmpCount / 3 + 1;
        tmpCount = count;
        scroll.OnFill = (offset, node) =>
        {
            // Row offsets wrap by the row count, so offset 4 with 3 rows draws row 1.
            var temp = offset % tmpCount; //防止越界
            for (var i = temp * 3; i < (temp + 1) * 3; i++)
                UtilsExtend.ReloadViewListWithOldChild(node.transform, i % 3, child =>
                {
                    // Slots past the last group are hidden, e.g. slots 7 and 8 when there are 7
                    // groups.
                    if (i >= listOfShow.Count)
                    {
                        child.gameObject.SetActive(false);
                        return;
                    }
                    var cnfList = listOfShow[i];
                    var monId = cnfList[0].MonName;
                    if (!int.TryParse(monId, out var id))
                    {
                        Debug.LogError(cnfList[0].Id);
                    }

                    var monCnf = extendOfConfig.GetConfigById<Monster>(id);
                    if (monCnf == null) return;
                    Action flashEvent = null;
                    flashEvent = () =>
                    {
                        // Reads counts from the reply each time, so the redraw after taking a
                        // reward uses the updated TakeList.
                        var killCnt = UtilsExtend.GetValue(res.KillMap, monId); //击杀数
                        var takedCnt = UtilsExtend.GetValue(res.TakeList, monId);
                        child.GetComponent<TujianSlot>().Show(killCnt, takedCnt, monCnf.Name, need =>
                        {
                            // Stores the new taken count in the reply data and redraws this same
                            // slot.
                            res.TakeList[monId] = need;
                            flashEvent();
                        }, cnfList);
                    };
                    flashEvent();
                });
        };
        scroll.OnHeight = _ => 300;
        scroll.OnPull = d => { scroll.ApplyDataTo(++count, 1, d); };
        scroll.InitData(count);
    }
}
