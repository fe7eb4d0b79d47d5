/*
 * Runs the world boss page, which has a challenge button, a damage ranking button, and one scroll
 * area that shows either the damage reward table or the weekly rank reward table. A challenge is
 * checked against the attempts held in the local role data. The battle result then plays in a
 * RoundBattleInstance, and a reward window follows. Both reward tables use the same EndlessScroll,
 * so each toggle replaces the fill, height and pull callbacks and then re-initialises the scroll.
 */
using System.Collections.Generic;
using UnityEngine;
using LogicSer;
using UnityEngine.UI;
using System;
using Mopsicus.InfiniteScroll;

public class WorldBossPage : MonoBehaviour
{
    EndlessScroll scroll;
    RoundBattleInstance battle;
    void Start()
    {
        scroll = Utils.Find<EndlessScroll>(transform, "rewardContent");
        battle = Utils.Find<RoundBattleInstance>(transform, "roundBattle");

        Utils.Btn(transform.Find("Start"), () =>
        {
            var account = ServerData.GetRoleData();
            // The attempt check uses the locally cached role data, so no request is sent when the
            // cached count is zero or less.
            if (account.WorldBossBattleTime <= 0)
            {
                ExtentOfTips.Fly("世界BOSS已无挑战次数");
                return;
            }
            LogicService.GetInstance().net.SendAndListen<ReqEnterWorldBoss, ResEnterWorldBoss>(MsgId.EnterWorldBoss, (ResEnterWorldBoss res) =>
            {
                // The local attempt count is lowered once the server accepts the challenge.
                account.WorldBossBattleTime--;
                battle.gameObject.SetActive(true);
                // When the battle playback finishes, a reward window shows this run's damage and
                // the week's total damage, and closing it hides the battle view.
                battle.StartSingleRoundBattle(res.List, () =>
                {
                    TipsManager.GetInstance().ItemShowWindows(res.Reward, "战斗结束，本轮奖励\n" +
               "共造成 " + res.Dmg.NumShow() + " 伤害\n" +
               "本周已造成总伤害量:" + res.TotalDmg.NumShow(), () =>
               {
                   battle.gameObject.SetActive(false);
               }, null);

                }, 250);
            }, true);
        });

        // Both reward tables are read once in Start and captured by the callbacks below.
        var rewardCnf = PlanTable.ConfigManager.GetConfigList<PlanTable.WorldBossDamageReward>();
        var rankCnf = PlanTable.ConfigManager.GetConfigList<PlanTable.WorldBossWeekReward>();
        Utils.Btn(transform.Find("rewardContent/rankBtn"), () =>
        {
            LogicService.GetInstance().net.SendAndListen<ReqRanKList, ResRanKList>(MsgId.RanKList, (ReqRanKList req) =>
            {
                req.RankType = RankType.WorldBoss;
            }, (ResRanKList res) =>
            {
                UIManager.GetUI<RankPage>(UIManager.UIType.RankPage).OpenConetent()
                .ShowRankList(res.RankList, "伤害量:", 1);
            }, true);
        });
        // Sets up the scroll for the damage reward table; it runs once in Start so this table is
        // the default view.
        Action dmgRewardAction = () =>
        {
            int count = rewardCnf.Count;
            // count grows with every pull, while tmpCount stays the table length so that offsets
            // can wrap around it.
            int tmpCount = rewardCnf.Count;
            scroll.OnFill = (int offset, GameObject node) =>
            {
                // Offsets past the end repeat the table: with 5 entries, offset 7 shows entry 2.
                int index = offset % tmpCount;
                var cnf = rewardCnf[index];
                Transform rewardContent = Utils.Find(node, "slot");
                Utils.Find<Text>(node, "val").text = string.Format("单轮伤害达{0}奖励", cnf.Damage);
                int tmp = 0;
                cnf.Reward.Each((string str) =>
                {
                    tmp = rewardContent.ReloadViewListWithOldChild(tmp, ResourcesLoader.getItemSlotPrefab(), (child) =>
                    {
                        child.GetComponent<ItemSlot>().Show(str);
                    }); return true;
                });
            };
            scroll.OnHeight = _ => 130;
            // Each pull adds one more row, which the wrap in OnFill fills by repeating an earlier
            // entry.
            scroll.OnPull = (d) => scroll.ApplyDataTo(++count, 1, d);
            scroll.InitData(count);
        };
        dmgRewardAction.Invoke();
        Utils.Find<Toggle>(transform, "rewardContent/dmgRewardBtn").onValueChanged.AddListener((val) =>
        {
            // Turning the toggle off does nothing; only turning it on rebuilds the list.
            if (!val)
            {
                return;
            }
            dmgRewardAction.Invoke();
        });
        Utils.Find<Toggle>(transform, "rewardContent/rankRewardBtn").onValueChanged.AddListener((val) =>
        {
            if (!val)
            {
                return;
            }
            int count = rankCnf.Count;
            int tmpCount = rankCnf.Count;
            scroll.OnFill = (int offset, GameObject node) =>
            {
                int index = offset % tmpCount;
                var cnf = rankCnf[index];
                Transform rewardContent = Utils.Find(node, "slot");
                // The label shows a single rank when RankMin equals RankMax, and a range such as
                // "4-10" otherwise.
                Utils.Find<Text>(node, "val").text = "排名 " + (cnf.RankMin == cnf.RankMax ? $"{cnf.RankMax}" : $"{cnf.RankMin}-{cnf.RankMax}") + " 奖励";
                int tmp = 0;
                cnf.Reward.Each((string str) =>
                {
                    tmp = rewardContent.ReloadViewListWithOldChild(tmp, ResourcesLoader.getItemSlotPrefab(), (child) =>
                    {
                        child.GetComponent<ItemSlot>().Show(str);
                    }); return true;
                });
            };
            scroll.OnHeight = _ => 130;
            scroll.OnPull = (d) => scroll.ApplyDataTo(++count, 1, d);
            scroll.InitData(count);
        });
    }
}
