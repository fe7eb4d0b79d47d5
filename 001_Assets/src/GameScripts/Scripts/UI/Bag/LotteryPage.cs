/*
 * Builds a lottery panel with two tabs, "gold" and "diamond", switched by two toggles under
 * btnGroup. Each tab's page is filled by a coroutine. The coroutine lists reward items drawn from
 * the Lottery config rows: Group up to 4 goes to gold and Group above 4 to diamond. It then sets
 * price labels from the Global config row with id 1 and wires four buttons that send a LotteryPick
 * request. The buttons differ by single or ten pick, and by whether an item is spent (UseItem)
 * instead of currency. All response callbacks here are empty.
 */
using DG.Tweening;
using PlanTable;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;

public class LotteryPage : MonoBehaviour
{
    private void Awake()
    {
        var btnGroup = this.transform.Find("btnGroup");
        int index = 0;
        // ReloadViewListWithOldChild returns an index that is passed into the next call, so the
        // second tab setup works on the child after the first one.
        index = btnGroup.ReloadViewListWithOldChild(index, (child) =>
        {
            child.Find<Text>("Text").text = "金币抽奖";
            child.GetComponent<Toggle>().onValueChanged.AddListener((val) =>
            {
                transform.Find("gold").gameObject.SetActive(val);
            });
        });
        index = btnGroup.ReloadViewListWithOldChild(index, (child) =>
        {
            child.Find<Text>("Text").text = "元宝抽奖";
            var toggle = child.GetComponent<Toggle>();
            // The diamond page starts hidden. The unlock check returned by CheckUnlockSystem runs
            // each time the toggle turns on. If it fails, the handler returns before showing the
            // page, while turning the toggle off always hides it.
            transform.Find("diamond").gameObject.SetActive(false);
            var checkFunc = UIManager.GetInstance().CheckUnlockSystem(toggle.transform, UIManager.SystemType.DiamondPick, true);
            child.GetComponent<Toggle>().onValueChanged.AddListener((val) =>
            {
                if (val && !checkFunc())
                {
                    return;
                }
                transform.Find("diamond").gameObject.SetActive(val);
            });
        });
        // A Toggle raises onValueChanged when isOn actually changes, so this runs the gold
        // listener and shows the gold page as the default tab.
        btnGroup.GetChild(0).GetComponent<Toggle>().isOn = true;
        // Both coroutines run on the UIManager instance rather than on this component, so their
        // progress does not depend on this page's own coroutine host.
        UIManager.GetInstance().StartCoroutine(LoadGoldPage());
        UIManager.GetInstance().StartCoroutine(LoadDiamondPage());
    }

    private IEnumerator LoadGoldPage()
    {
        var page = transform.Find("gold");
        var content = page.Find("RewardList/Viewport/Content");

        var modelList = ConfigManager.GetConfigList<PlanTable.Lottery>();
        // The dictionary serves only as a set that removes duplicate ids; the value 1 is never
        // read. If the first '#' segment fails to parse, TryParse yields 0, and id 0 is added.
        Dictionary<int, int> map = new Dictionary<int, int>();
        for (int i = 0; i < modelList.Count; i++)
        {
            var lottery = modelList[i];
            if (lottery.Group <= 4)
            {
                int.TryParse(lottery.Item.Split('#')[0], out var Id);
                map[Id] = 1;
            }
        }
        // The ids are sorted highest first. For example, parsed ids 1002, 1001 and 1002 become the
        // list [1002, 1001].
        var IdList = map.Keys.OrderByDescending(c => c).ToList();
        for (int index = 0; index < IdList.Count; index++)
        {
            var id = IdList[index];
            // The id is declared inside the loop, so each slot's callback captures its own value
            // rather than the last one.
            content.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), (child) =>
            {
                child.GetComponent<ItemSlot>().Show(id, 1).ClickEventOpenDialog();
            });

            // The loop pauses one frame at index 0, 15, 30 and so on, so at most fifteen slots are
            // built per frame after the first one.
            if (index % 15 == 0)
            {
                yield return null;
            }
        }
        var globalConfig = extendOfConfig.GetConfigById<Global>(1);
        // LotterGoodNeed must hold at least four '#'-separated numbers. The gold page reads [0]
        // for the single-pick price and [1] for the ten-pick price, and the diamond page reads [2]
        // and [3]. LotterNeed holds the item id, with gold at [0] and diamond at [1]. For example,
        // "100#900#20#180" gives gold prices of 100 and 900.
        var price1 = globalConfig.LotterGoodNeed.Split('#');
        int.TryParse(price1[0], out var num1);
        int.TryParse(price1[1], out var num2);
        int.TryParse(globalConfig.LotterNeed.Split('#')[0], out var num3);
        // btn1 and btn2 are priced in the currency named by gameCoinId, with the amount formatted
        // by NumShowChinese.
        page.Find<Text>("btn1/price").text = Extend.ItemCnfName(ServerData.gameCoinId);
        page.Find<Text>("btn1/price/val").text = UtilsExtend.NumShowChinese(num1);
        var net = LogicService.GetInstance().net;
        Utils.Btn(page.Find("btn1"), () =>
        {
            ExtentOfTips.Confirm("确定开始抽奖吗?", () =>
            {
                net.SendAndListen<LogicSer.ReqLotteryPick, LogicSer.ResLotteryPick>(LogicSer.MsgId.LotteryPick,
                    (req) =>
                    {
                        req.PickType = LogicSer.PickType.GoldSinglePick;
                        // UseItem false means the pick is requested against currency, not the
                        // lottery item.
                        req.UseItem = false;
                    },
                    (res) =>
                    {

                    }, true);
            }, null);
        });
 
        // The counts "1" here and "10" on btn22 are only labels. The request itself carries just
        // PickType and UseItem.
        page.Find<Text>("btn11/price").text = Extend.ItemCnfName(num3);
        page.Find<Text>("btn11/price/val").text = "1";
        Utils.Btn(page.Find("btn11"), () =>
        {
            ExtentOfTips.Confirm("确定开始抽奖吗?", () =>
            {
                net.SendAndListen<LogicSer.ReqLotteryPick, LogicSer.ResLotteryPick>(LogicSer.MsgId.LotteryPick, (req) =>
                {
                    req.PickType = LogicSer.PickType.GoldSinglePick;
                    req.UseItem = true;
                }, (res) =>
                {

                }, true);
            }, null);
        });


        page.Find<Text>("btn2/price").text = Extend.ItemCnfName(ServerData.gameCoinId);
        page.Find<Text>("btn2/price/val").text = UtilsExtend.NumShowChinese(num2);
        Utils.Btn(page.Find("btn2"), () =>
        {
            ExtentOfTips.Confirm("确定开始抽奖吗?", () =>
            {
                net.SendAndListen<LogicSer.ReqLotteryPick, LogicSer.ResLotteryPick>(LogicSer.MsgId.LotteryPick, (req) =>
                {
                    req.PickType = LogicSer.PickType.GoldTenPick;
                    req.UseItem = false;
                }, (res) =>
                {

                }, true);
            }, null);
        });


        page.Find<Text>("btn22/price").text = Extend.ItemCnfName(num3);
        page.Find<Text>("btn22/price/val").text = "10";
        Utils.Btn(page.Find("btn22"), () =>
        {
            ExtentOfTips.Confirm("确定开始抽奖吗?", () =>
            {
                net.SendAndListen<LogicSer.ReqLotteryPick, LogicSer.ResLotteryPick>(LogicSer.MsgId.LotteryPick, (req) =>
                {
                    req.PickType = LogicSer.PickType.GoldTenPick;
                    req.UseItem = true;
                }, (res) =>
                {

                }, true);
            }, null);
        });
    }

    private IEnumerator LoadDiamondPage()
    {
        var page = transform.Find("diamond");

        // The Global row is fetched up front, but the diamond page reads it only after the reward
        // list is built.
        var globalConfig = extendOfConfig.GetConfigById<Global>(1);
        var content = page.Find("RewardList/Viewport/Content");
        var modelList = ConfigManager.GetConfigList<PlanTable.Lottery>();
        Dictionary<int, int> map = new Dictionary<int, int>();
        for (int i = 0; i < modelList.Count; i++)
        {
            var lottery = modelList[i];
            // The condition Group above 4 is the exact complement of the gold filter, so each
            // Lottery row feeds exactly one tab.
            if (lottery.Group > 4)
            {
                int.TryParse(lottery.Item.Split('#')[0], out var Id);
                map[Id] = 1;
            }
        }
        var IdList = map.Keys.OrderByDescending(c => c).ToList();
        for (int index = 0; index < IdList.Count; index++)
        {
            var id = IdList[index];
            content.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), (child) =>
            {
                child.GetComponent<ItemSlot>().Show(id, 1).ClickEventOpenDialog();
            });

            if (index % 15 == 0)
            {
                yield return null;
            }
        }

        var price1 = globalConfig.LotterGoodNeed.Split('#');
        // The diamond prices come from the third and fourth segments of LotterGoodNeed, so a
        // string with fewer than four segments throws here.
        int.TryParse(price1[2], out var num1);
        int.TryParse(price1[3], out var num2);
        int.TryParse(globalConfig.LotterNeed.Split('#')[1], out var num3);
        // The diamond currency buttons use gameGoldId where the gold page uses gameCoinId.
        page.Find<Text>("btn1/price").text = Extend.ItemCnfName(ServerData.gameGoldId);
        page.Find<Text>("btn1/price/val").text = UtilsExtend.NumShowChinese(num1);
        var net = LogicService.GetInstance().net;
        Utils.Btn(page.Find("btn1"), () =>
        {
            ExtentOfTips.Confirm("确定开始抽奖吗?", () =>
            {
                net.SendAndListen<LogicSer.ReqLotteryPick, LogicSer.ResLotteryPick>(LogicSer.MsgId.LotteryPick, (req) =>
                    {
                        req.PickType = LogicSer.PickType.DiamondSinglePick;
                        req.UseItem = false;
                    }, (res) =>
                    {

                    }, true);
            }, null);
        });


        page.Find<Text>("btn11/price").text = Extend.ItemCnfName(num3);
        page.Find<Text>("btn11/price/val").text = "1";
        Utils.Btn(page.Find("btn11"), () =>
        {
            ExtentOfTips.Confirm("确定开始抽奖吗?", () =>
            {
                net.SendAndListen<LogicSer.ReqLotteryPick, LogicSer.ResLotteryPick>(LogicSer.MsgId.LotteryPick, (req) =>
                {
                    req.PickType = LogicSer.PickType.DiamondSinglePick;
                    req.UseItem = true;
                }, (res) =>
                {

                }, true);
            }, null);
        });


        // The show flag is captured by the btn2 closure. After the user confirms once, later
        // clicks skip the dialog and send at once. The flag resets only when a new closure is
        // created by running LoadDiamondPage again.
        bool show = false;
        page.Find<Text>("btn2/price").text = Extend.ItemCnfName(ServerData.gameGoldId);
        page.Find<Text>("btn2/price/val").text = UtilsExtend.NumShowChinese(num2);
        Utils.Btn(page.Find("btn2"), () =>
        {
            if (show)
            {
                net.SendAndListen<LogicSer.ReqLotteryPick, LogicSer.ResLotteryPick>(LogicSer.MsgId.LotteryPick,
                (req) =>
                {
                    req.PickType = LogicSer.PickType.DiamondTenPick;
                    req.UseItem = false;
                }, (res) =>
                {

                }, true);
                return;
            }

            // Only this button adds a red note to its confirm text. Confirming sets show before
            // sending, so the next click takes the early branch.
            ExtentOfTips.Confirm("确定开始抽奖吗?\n" + UtilsExtend.ColorText("本提示此次登录不再提示", "red"), () =>
            {
                show = true;
                net.SendAndListen<LogicSer.ReqLotteryPick, LogicSer.ResLotteryPick>(LogicSer.MsgId.LotteryPick,
                    (req) =>
                    {
                        req.PickType = LogicSer.PickType.DiamondTenPick;
                        req.UseItem = false;
                    }, (res) =>
                    {

                    }, true);
            }, null);
        });


        page.Find<Text>("btn22/price").text = Extend.ItemCnfName(num3);
        page.Find<Text>("btn22/price/val").text = "10";
        // btn22 repeats btn2's ten-pick request with UseItem true and always confirms first,
        // because it does not share the show flag.
        Utils.Btn(page.Find("btn22"), () =>
        {
            ExtentOfTips.Confirm("确定开始抽奖吗?", () =>
            {
                net.SendAndListen<LogicSer.ReqLotteryPick, LogicSer.ResLotteryPick>(LogicSer.MsgId.LotteryPick, (req) =>
                {
                    req.PickType = LogicSer.PickType.DiamondTenPick;
                    req.UseItem = true;
                }, (res) =>
                {

                }, true);
            }, null);
        });
    }
}
