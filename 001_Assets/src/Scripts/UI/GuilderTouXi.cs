/*
 * Guild raid confirmation panel. When the panel is enabled, it counts the roles in the instance
 * battle whose guild matches the player's and shows that count. The confirm button requires the
 * top guild rank and at least 20 counted members. It then asks for confirmation, sends the raid
 * request and hides the panel when the reply arrives.
 */
using DG.Tweening;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;

public class GuilderTouXi : MonoBehaviour
{
    private int peopleCnt;

    private void Awake()
    {
        Utils.Btn(transform.Find("closeBtn"), () => { gameObject.SetActive(false);});
        Utils.Btn(transform.Find("confirmBtn"), () =>
        {
            if (Guild.guildPersonSelfType != GuildPersonType.GuilderPlus)
            {
                ExtentOfTips.Fly("不是会长没有操作权限");
                return;
            }

            // peopleCnt keeps the value from the last OnEnable that got past the map check. If no
            // map config is set, the earlier count stays.
            if (peopleCnt < 20)
            {
                ExtentOfTips.Fly("'人数不足20人，去送吗？");
                return;
            }
            
            ExtentOfTips.Confirm("准备好了就上？",
                () =>
                {
                    LogicService.GetInstance().net.SendAndListen<ReqGuildTouxiShaBaKe, ResGuildTouxiShaBaKe>(
                        MsgId.GuildTouxiShaBaKe,
                        res => { gameObject.SetActive(false); });
                });
        });
    }

    private void OnEnable()
    {
        var battle = BattleAreaManager.GetBattle(BattleType.InstanceBattle);

        if (battle.curMapCnf == null)
        {
            return;
        }

        peopleCnt = 0;
        var guildId = ServerData.GetRoleData().GuildId;
        foreach (var r in battle.RoleMap)
        {
            if (r.Value.RoleGuild() == guildId) peopleCnt++;
        }

        Utils.Find<Text>(transform, "peopleCnt").text = $"栈道本行会人员数量{peopleCnt}人";
    }
}
