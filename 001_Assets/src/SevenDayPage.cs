/*
 * Fills a list with one row per Sevenday config: the reward items as item slots, a "day N" label,
 * and a take marker shown when that day's id is already in SevenDayTaked. A row not yet taken
 * becomes a button that requests that day's reward. On response the day is recorded locally, the
 * marker is shown and the button is unset so it cannot be pressed again.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using PlanTable;
using LogicSer;

public class SevenDayPage : MonoBehaviour
{
    void Awake()
    {
        Transform list = transform.Find("list/Viewport/Content");
        int i = 0;
        foreach (Sevenday cnf in ConfigManager.GetConfigList<Sevenday>())
        {
            // i carries over between configs, so each config reuses or creates the next row under
            // Content.
            i = UtilsExtend.ReloadViewListWithOldChild(list, i, child =>
            {
                Transform item = child.Find("item");
                // ii restarts at 0 for each row, so reward slots fill that row's own item
                // container from its first child.
                int ii = 0;
                foreach (var itemId in cnf.Reward)
                {
                    ii = UtilsExtend.ReloadViewListWithOldChild(item, ii, ResourcesLoader.getItemSlotPrefab(), node =>
                    {
                        node.GetComponent<ItemSlot>().Show(itemId).SetSize(80, 80);
                    });
                }

                Utils.Find<Text>(child, "day").text = $"第{cnf.Id}天";
                GameObject takeObj = child.Find("take").gameObject;
                // The taken state is read once when the row is built; later changes come only
                // through the response handler below.
                bool taken = ServerData.GetRoleData().SevenDayTaked.Contains(cnf.Id);
                takeObj.SetActive(taken);
                if (!taken)
                {
                    Utils.Btn(child, () =>
                      {
                          LogicService.GetInstance().net
                              .SendAndListen<ReqSevenDayRewardTake, ResSevenDayRewardTake>(MsgId.SevenDayRewardTake, (req) => { req.Day = cnf.Id; },
                              (res) =>
                              {
                                  ServerData.GetRoleData().SevenDayTaked.Add(cnf.Id);
                                  takeObj.SetActive(true);
                                  Utils.ButtonUnset(child);
                              }, true);
                      });
                }
            });
        }
    }
}
