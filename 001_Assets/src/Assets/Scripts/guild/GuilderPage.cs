/*
 * Panel for signing the guild up for GongCheng and viewing the guilds already signed up. Awake
 * binds the buttons and an item-change listener. OnEnable runs on activation and from that
 * listener. It takes the first item with the configured TouXiangId, shows it in a single slot and
 * records in hasTouXiang whether one exists. Submitting checks the static
 * Guild.guildPersonSelfType, written by Guild.loadGuildPage, then hasTouXiang, and only then asks
 * for confirmation.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuilderPage : MonoBehaviour
{
    /// <summary>
    /// True only when the last OnEnable found at least one item with TouXiangId; submission
    /// requires it.
    /// </summary>
    private bool hasTouXiang;

    void Awake()
    {
        Utils.Btn(transform.Find("closeBtn"),
            () => { gameObject.SetActive(false); });

        var net = LogicService.GetInstance().net;

        Utils.Btn(transform.Find("confirmBtn"), () =>
        {
            if (Guild.guildPersonSelfType != LogicSer.GuildPersonType.GuilderPlus)
            {
                ExtentOfTips.Fly("非会长无法提交");
                return;
            }

            if (!hasTouXiang)
            {
                ExtentOfTips.Fly("你没有头像可以提交");
                return;
            }

            ExtentOfTips.Confirm("确定参加攻城战吗？", () =>
            {
                net.SendAndListen<LogicSer.ReqGuildJoinGongCheng, LogicSer.ResGuildJoinGongCheng>(
                    LogicSer.MsgId.GuildJoinGongCheng,
                    res => { ExtentOfTips.Fly("提交成功,请等待周六8-10点的战斗吧"); });
            });
        });

        Utils.Btn(transform.Find("pageOfView/close"),
            () => { transform.Find("pageOfView").gameObject.SetActive(false); });

        Utils.Btn(transform.Find("lookBtn"), () =>
        {
            transform.Find("pageOfView").gameObject.SetActive(true);
            net.SendAndListen<LogicSer.ReqGuildLookGongCheng, LogicSer.ResGuildLookGongCheng>(
                LogicSer.MsgId.GuildLookGongCheng, res =>
                {
                    var list = transform.Find("pageOfView/list/Viewport/Content");
                    var count = 0;
                    list.CloseAllChild();
                    // Each entry becomes one text row, with the key and the value coloured
                    // separately.
                    foreach (var kv in res.GuildList)
                    {
                        count = list.ReloadViewListWithOldChild(count, child =>
                        {
                            child.GetComponent<Text>().text =
                                kv.Key.ColorText("yellow") +
                                " 行会\t\t\t  " + (kv.Value + "").ColorText("green") + "人";
                        });
                    }
                });
        });

        EventManager.Add(EventManager.EType.ItemChangeChange, () =>
        {
            // Skips the refresh while the panel is hidden; OnEnable repeats it whenever the panel
            // is shown again.
            if (gameObject.activeInHierarchy == false)
                return;
            OnEnable();
        });
    }

    void OnEnable()
    {
        var list = ServerData.GetItemByItemId(PlanTable.ConfigManager.GetGlobalData().TouXiangId);
        LogicSer.Item item = null;
        if (list.Count > 0)
        {
            item = list[0];
        }

        ItemSlot itemSlot;
        var slot = transform.Find("slot");
        // The slot's first child is reused if present, so repeated calls do not keep creating new
        // slots.
        if (slot.childCount > 0)
        {
            itemSlot = slot.GetChild(0).GetComponent<ItemSlot>();
        }
        else
        {
            itemSlot = Instantiate(ResourcesLoader.getItemSlotPrefab(), slot).GetComponent<ItemSlot>();
        }

        itemSlot.Show(item);
        hasTouXiang = item != null;
    }
}
