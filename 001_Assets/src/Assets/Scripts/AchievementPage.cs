/*
 * Builds an achievement list from config entries grouped by Group and fills it with server data.
 * Awake groups the configs, sorts the group ids and registers a handler for AchievementData
 * replies. OnEnable sends the request, so each time the page is shown the handler clears the list
 * and refills slots in ascending group order, leaving out achievements whose ids the server lists
 * as taken.
 */
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.Events;

public class AchievementPage : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares it; Awake clears it before regrouping so entries are not
    /// added a second time.
    /// </summary>
    static Dictionary<int, List<Achieve>> achieve = new Dictionary<int, List<Achieve>>();
    Transform content;

    void Awake()
    {
        content = transform.Find("page/view/Content");
        UtilsExtend.CloseAllChild(content, false);

        achieve.Clear();
        foreach (Achieve value in ConfigManager.GetConfigList<Achieve>()) {
            if (achieve.ContainsKey(value.Group)) {
                achieve[value.Group].Add(value);
            }
            else {
                achieve[value.Group] = new List<Achieve>() { value };
            }
        }

        int[] keyList = achieve.Keys.ToArray();
        System.Array.Sort(keyList);

        Transform prefab = content.GetChild(0);

        LogicService.GetInstance().net.RegistFunc<ResAchievementData>(LogicSer.MsgId.AchievementData, (ResAchievementData res) => {
            if (res.Data == null) {
                return;
            }

            UtilsExtend.CloseAllChild(content, false);

            int slot = 0;

            Dictionary<int, int> takeDic = res.Data.TakedList.ToDictionary(key => key);
            // The key is the type alone when Val is empty, otherwise type#val: Type 3 with Val "5"
            // gives "3#5". ToDictionary throws if two entries produce the same key.
            Dictionary<string, AchievementVal> nameDic = res.Data.List.ToDictionary(key => {
                return string.IsNullOrEmpty(key.Val) ? key.Type.ToString() : (key.Type + "#" + key.Val);
            });

            keyList.Each(k => {
                achieve[k].Each(c => {
                    if (takeDic.ContainsKey(c.Id)) {
                        return true;
                    }

                    slot = content.ReloadViewListWithOldChild(slot, prefab, (achieveSlot) => {
                        AchievementVal value = nameDic.GetValue(c.Type);

                        if (value != null) {
                            // The callback re-sends the request through OnEnable, so the list is
                            // rebuilt from fresh server data.
                            achieveSlot.GetComponent<AchieveSlot>().Show(c, value.Count, () => {
                                OnEnable();
                            });
                        }
                        else {
                            // Achievements with no matching progress entry show a count of 0.
                            achieveSlot.GetComponent<AchieveSlot>().Show(c, 0, () => {
                                OnEnable();
                            });
                        }
                    });

                    return false;
                });

                return true;
            });
        });
    }

    void OnEnable()
    {
        LogicService.GetInstance().net.SendDataToServer<ReqAchievementData>(LogicSer.MsgId.AchievementData, null, false);
    }
}
