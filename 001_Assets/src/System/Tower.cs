/*
 * Runs the tower challenge screen. It shows the next floor's monster stats and rewards, starts a
 * challenge through the server, replays the returned battle, then refreshes the display and
 * reports the result. A second button opens the tower ranking.
 */
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class Tower : MonoBehaviour
{
    private Transform rewardLayout;
    private Text attributeText;
    private Text towerLevelText;

    // Start is called before the first frame update
    void Start()
    {
        towerLevelText = Utils.Find<Text>(transform, "btnStart/Name");
        attributeText = Utils.Find<Text>(transform, "AttributeText");

        rewardLayout = transform.Find("Tips/layout");

        var btnStart = transform.Find("btnStart");

        var roundBattle = Utils.Find<RoundBattleInstance>(transform, "roundBattle");
        btnStart.Btn(() =>
        {
            LogicService.GetInstance().net.SendAndListen<ReqTowerChallenge, ResTowerChallenge>(MsgId.TowerChallenge,
                res =>
                {
                    var data = ServerData.GetRoleData();
                    if (res.Succeed)
                    {
                        // The local TowerLevel is raised before the battle replay, so FlashReward,
                        // run after it, shows the following floor.
                        data.TowerLevel++;
                    }

                    roundBattle.gameObject.SetActive(true);
                    roundBattle.StartSingleRoundBattle(res.List, () =>
                    {
                        roundBattle.gameObject.SetActive(false);
                        FlashReward();
                        if(res.Succeed)
                        {
                            // ReadItemChange is handed to the reward window as its callback rather
                            // than run here.
                            TipsManager.GetInstance().ItemShowWindows(res.Rewards,"恭喜通关",()=>
                            {
                                ServerData.ReadItemChange(res.Rewards);
                            });
                        }
                        else
                        {
                            // CostTime is divided by 1000 before GetDay formats it.
                            ExtentOfTips.Alert("通关失败了，真遗憾,战斗时长:"+((res.CostTime/1000).GetDay()));
                        }
                    },250);

                });
        });
        FlashReward();

        //排行榜
        transform.Find("rankBtn").Btn(() =>
        {
            LogicService.GetInstance().net.SendAndListen<ReqRanKList, ResRanKList>(MsgId.RanKList, req =>
            {
                // RankType.Tower selects which ranking the server returns; the rows are shown with
                // the 关卡: prefix.
                req.RankType = RankType.Tower;
            }, res =>
            {
                UIManager.GetUI<RankPage>(UIManager.UIType.RankPage).OpenConetent().ShowRankList(res.RankList, "关卡:", 1);
            });
        });
    }

    private void FlashReward()
    {
        var roleData = ServerData.GetRoleData();
        int index = 0;
        // The floor shown is TowerLevel + 1: with TowerLevel 9, Endless entry 10 supplies the
        // stats, the rewards and the label 关卡:10.
        var cnf = extendOfConfig.GetConfigById<PlanTable.Endless>(roleData.TowerLevel + 1);
        // The config holds single attack and defence values, so each min and max pair gets the
        // same number.
        var attribute = new Attribute()
        {
            Hpmax = cnf.Hp,
            Atkmin = cnf.MonAtak,
            Atkmax = cnf.MonAtak,
            Defmin = cnf.MonDef,
            Defmax = cnf.MonDef,
            DmgDesc = cnf.MonDmgDesc,
            AtkSpeed = cnf.MonSpeed
        };
        
        towerLevelText.text = $"关卡:{roleData.TowerLevel+1}";
        attributeText.text = extendItemShowCell.GetAttributeText(attribute, "\n");
        foreach (var reward in cnf.RewardItem)
        {
            // Each reward slot opens an item dialog when clicked, and the returned index places
            // the next reward in the following child.
            index = rewardLayout.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), child =>
            {
                child.GetComponent<ItemSlot>().Show(reward).ClickEventOpenDialog();
            });
        }
    }
}
