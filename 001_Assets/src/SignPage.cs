/*
 * Fills the sign-in list with one row per Sign config and marks as taken each day whose id is
 * below SignDay + 1. Any row's button sends a sign request with no body. The response's SignDay is
 * stored and the reward window lists the items; closing it applies the item change and runs Awake
 * again to redraw the rows.
 */
using LogicSer;
using PlanTable;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SignPage : MonoBehaviour
{
    void Awake()
    {
        Transform list = transform.Find("list/Viewport/Content");
        // The first existing row is the template for every row.
        Transform oldChild = list.GetChild(0);

        var signCfgs = ConfigManager.GetConfigList<Sign>();

        // For example, SignDay 3 gives signDay 4, so days 1 to 3 show the take marker.
        var signDay = ServerData.GetRoleData().SignDay + 1;

        int i = 0;
        foreach (Sign cnf in signCfgs)
        {
            i = UtilsExtend.ReloadViewListWithOldChild(list, i, oldChild, slot =>
            {
                // The index starts at 0 for each row, so the single reward slot reuses that row's
                // first item child.
                UtilsExtend.ReloadViewListWithOldChild(slot.Find("item"), 0, ResourcesLoader.getItemSlotPrefab(), child =>
                {
                    child.GetComponent<ItemSlot>().Show(cnf.Reward).SetSize(80, 80);
                });
                GameObject takeObj = slot.Find("take").gameObject;
                Utils.Find<Text>(slot, "day").text = $"{cnf.Id}";
                takeObj.SetActive(cnf.Id < signDay);
                Utils.Btn(slot, () =>
                {
                    LogicService.GetInstance().net.SendDataToServer<ReqSignDay>(MsgId.SignDay, null, false);
                    LogicService.GetInstance().net.RegistFunc<ResSignDay>(MsgId.SignDay, (res) =>
                    {
                        ServerData.GetRoleData().SignDay = res.SignDay;

                        TipsManager.GetInstance().ItemShowWindows(res.List, "签到奖励", () =>
                            {
                                ServerData.ReadItemChange(res.List);
                                // Awake runs again so the take markers reflect the new SignDay.
                                Awake();
                            }, null);
                    });
                });
            });

        }
    }
}
