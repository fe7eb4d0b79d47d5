/*
 * Draws one collection slot for a group of TujianShow entries. It picks the entry whose RewardNeed
 * exceeds the taken count, then shows its name, kill progress and rewards. It binds a tap that
 * requests the reward once kills reach RewardNeed. When every entry has been taken, it shows the
 * last entry's name with an ended label and unbinds the tap.
 */
using System;
using System.Collections.Generic;
using LogicSer;
using PlanTable;
using Item = PlanTable.Item;
using UnityEngine;
using UnityEngine.UI;

public class TujianSlot : MonoBehaviour
{
    private Text monName;
    private Text need;
    private Text reward;

    /// <summary>
    /// Ensures the child Text lookups run once, on the first Show.
    /// </summary>
    private bool load_;

    private void load()
    {
        if (load_)
        {
            return;
        }

        load_ = true;
        monName = Utils.Find<Text>(transform, "monName");
        need = Utils.Find<Text>(transform, "need");
        reward = Utils.Find<Text>(transform, "reward");
    }

    public void Show(int killCnt, int takedCnt, string monName, Action<int> ResCall,
        List<TujianShow> showListTmp)
    {
        load();
        gameObject.SetActive(true);
        // The monName parameter hides the field; this.monName is the Text, while this local is the
        // string passed through replaceAllDigt.
        monName = UtilsExtend.replaceAllDigt(monName);
        TujianShow cnf = null;
        if (showListTmp == null)
        {
            gameObject.SetActive(false);
            return;
        }

        TujianShow last = null;
        // Entries already reached go to last, and the entry above the taken count becomes cnf:
        // with needs 10, 50 and 100 and 50 taken, 10 and 50 go to last and 100 becomes cnf.
        showListTmp.Each(m =>
        {
            if (takedCnt < m.RewardNeed)
            {
                cnf = m;
                return false;
            }

            last = m;
            return true;
        });
        // cnf is null once every entry is taken, so the slot shows the ended state and the tap is
        // removed.
        if (cnf == null)
        {
            if (showListTmp.Count > 0)
            {
                cnf = showListTmp[0];
                this.monName.text = last.ShowName;
                need.text = UtilsExtend.ColorText("已结束", "red");
                reward.text = "";
            }

            Utils.ButtonUnset(transform);
            return;
        }

        this.monName.text = cnf.ShowName;
        need.text = UtilsExtend.ColorText(
            $"{monName}\n{killCnt}/{cnf.RewardNeed}击杀",
            killCnt >= cnf.RewardNeed ? "green" : "red");
        Utils.Btn(transform, () =>
        {
            if (killCnt >= cnf.RewardNeed)
            {
                var net = LogicService.GetInstance().net;
                net.SendDataToServer(MsgId.TujianRewardTake, (ReqTujianRewardTake req) => { req.MonName = cnf.MonName; });
                // The reply hands cnf.RewardNeed back as the new taken count, so the redraw moves
                // the slot to the next entry.
                net.RegistFunc<ResTujianRewardTake>(MsgId.TujianRewardTake, res => { ResCall(cnf.RewardNeed); });
                return;
            }

            ExtentOfTips.Fly("击杀数不足");
        });
        reward.text = "奖励内容:\n";
        cnf.Reward.Each(m =>
        {
            var list = m.Split('#');
            int.TryParse(list[0], out var id);
            var r = extendOfConfig.GetConfigById<Item>(id);
            // Each Reward entry is an id and a count joined by '#'; an entry without exactly two
            // parts adds only a blank line.
            reward.text += (list.Length == 2 ? r.Name + "*" + list[1] : "") + "\n";
            return true;
        });
        if (cnf.RewardAttribute != null && cnf.RewardAttribute.Count > 0)
        {
            var attr = new LogicSer.Attribute();
            Extend.Add(attr, cnf.RewardAttribute);
            reward.text += extendItemShowCell.GetAttributeText(attr, "\n");
        }
    }
}
