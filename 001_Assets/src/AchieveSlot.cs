/*
 * Renders one achievement row. Show looks up its child widgets lazily and hides the row when no
 * config is given. Otherwise it fills in the name, a reward line built from "id#count" item
 * entries and "type#value" attribute entries, and a progress text. Once the completed count
 * reaches the config's Count, the take button sends a reward request for the achievement's group
 * and invokes the caller's callback when the matching response arrives.
 */
using System;
using UnityEngine;
using LogicSer;
using UnityEngine.UI;
using PlanTable;
using Item = PlanTable.Item;

public class AchieveSlot : MonoBehaviour
{
    Text achieveName;
    Text reward;
    Text desr;
    Transform takeBtn;
    bool init;

    /// <summary>
    /// Show calls this first, so the child lookups run only once however Show is reached; the init
    /// flag guards repeats.
    /// </summary>
    void awake()
    {
        if (init) return;
        init = true;
        achieveName = Utils.Find<Text>(transform, "name");
        reward = Utils.Find<Text>(transform, "reward");
        desr = Utils.Find<Text>(transform, "desc");
        takeBtn = transform.Find("takeBtn");
    }
    public void Show(Achieve cnf, long completeCnt, UnityEngine.Events.UnityAction call)
    {
        awake();
        if (cnf == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        achieveName.text = cnf.AchieveName;
        reward.text = "奖励内容:";
        foreach (string item in cnf.RewardItem)
        {
            // Each entry is "itemId#amount". For "1001#5", item 1001 is looked up and its name
            // plus " * 5" and a tab are appended. A non-numeric id leaves itemId at 0.
            string[] items = item.Split('#');
            int itemId;
            int.TryParse(items[0], out itemId);
            Item itemBag = extendOfConfig.GetConfigById<Item>(itemId);
            reward.text += itemBag.Name + " * " + items[1] + "\t";
        }
        if (cnf.RewardAttribute != null && cnf.RewardAttribute.Count > 0)
        {
            // Attribute pairs are gathered into one Attribute so the whole set is formatted in a
            // single call, one per line.
            LogicSer.Attribute rewardAtt = new LogicSer.Attribute();
            foreach (string att in cnf.RewardAttribute)
            {
                string[] atts = att.Split('#');
                int attType;
                int.TryParse(atts[0], out attType);
                int attValue;
                int.TryParse(atts[1], out attValue);
                rewardAtt.Add(attType, attValue);
            }
            reward.text += "\n" + extendItemShowCell.GetAttributeText(rewardAtt, "\n");
        }
        // For example, completeCnt 3 and Count 10 show "desc(3/10)".
        desr.text = string.Format("{0}({1}/{2})", cnf.CompleteDesc, completeCnt, cnf.Count);
        // Reaching or passing the target shows the button; otherwise it is hidden, so a reused
        // slot drops a button left from an earlier config.
        if (completeCnt >= cnf.Count)
        {
            takeBtn.gameObject.SetActive(true);
            Utils.Btn(takeBtn, () =>
            {
                SocketTcp socket = LogicService.GetInstance().net;
                socket.SendDataToServer<ReqTakeAchievementReward>(MsgId.TakeAchievementReward, (req) =>
                {
                    req.GId = cnf.Group;
                }, false);
                socket.RegistFunc<ResTakeAchievementReward>(MsgId.TakeAchievementReward, (res) =>
                {
                    // The caller decides how to refresh once the reward is granted.
                    call.Invoke();
                });
            });
        }
        else
        {
            takeBtn.gameObject.SetActive(false);
        }
    }
}
