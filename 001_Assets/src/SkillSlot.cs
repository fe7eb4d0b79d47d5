/*
 * Renders one skill entry: name, description, level line, training progress or a level-up button,
 * a damage range for one skill kind, and a marker for whether the skill sits in the active
 * position set. Show calls load first, which caches the child references once; SetActiveSkill uses
 * activeObj and so needs Show to have run. The level-up button lists the required items and, on
 * confirmation, sends LevelUpSkill, then raises the local level and calls Show again.
 */
using System;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;

public class SkillSlot : MonoBehaviour
{
    Text skillName;
    Text skillDesc;
    Text skillProgress;
    Text skillDamageText;
    GameObject skillOn;
    GameObject activeObj;
    bool load_ = false;
    private Transform lvBtn;

    void load()
    {
        if (load_)
            return;
        load_ = true;
        skillName = transform.Find<Text>("nameSlot/name");
        skillOn = transform.Find("nameSlot/skillOn").gameObject;
        skillDesc = transform.Find<Text>("info/desc");
        lvBtn = transform.Find("info/lvup");
        activeObj = transform.Find("set").gameObject;
        skillProgress = transform.Find<Text>("info/progress");
        skillDamageText = transform.Find<Text>("info/damageInfo");
    }

    public void SetActiveSkill(bool a)
    {
        activeObj.SetActive(a);
    }

    string getSkillDmg(SkillInfo info)
    {
        // Levels up to 3 give Level*5, so level 2 gives 10 and level 3 gives 15; above that, the
        // level-up row for Level-3 is read and 15 added, so level 5 with a LevelUpDmg of 20 gives
        // 35. A missing row gives 0.
        if (info.Level <= 3)
        {
            return (info.Level * 5).ToString();
        }
        else
        {
            MagicLevelUp cnf = ConfigManager.GetSkillLevelUpCnfByIdAndLv(info.SkillId, info.Level - 3);
            if (cnf == null)
            {
                return "0";
            }

            return (cnf.LevelUpDmg + 15).ToString();
        }
    }

    public void Show(SkillInfo info)
    {
        load();
        Magic cnf = extendOfConfig.GetConfigById<Magic>(info.SkillId);
        string[] progress = cnf.LvTrain.Split('#');
        // Below level 3, the '#'-separated LvTrain entry at index Level is shown as the target
        // after CurExp; from level 3 on, the level-up button replaces the progress text.
        if (info.Level < 3)
        {
            skillProgress.gameObject.SetActive(true);
            lvBtn.gameObject.SetActive(false);
            skillProgress.text = string.Format("{0}\n/\n{1}", info.CurExp, progress[info.Level]);
        }
        else
        {
            lvBtn.gameObject.SetActive(true);
            skillProgress.gameObject.SetActive(false);
        }

        skillName.text = cnf.MagName;
        // Delay is divided by 1000f, so a Delay of 1500 is shown as 1.5.
        skillDamageText.text = String.Format("技能等级Lv.{0}  \t耗蓝 {1} 点\t冷却{2}秒\t施法距离{3}\n",
            info.Level, cnf.CostMp, cnf.Delay / 1000f, cnf.CastRange);
        if (cnf.SkillType == 1 && cnf.EffectType == 1)
        {
            string damageStr = getSkillDmg(info);
            skillDamageText.text +=string.Format("技能基础伤害百分比{0}({1})-{2}({3})%",
                cnf.Power, damageStr.ColorText("yellow"),
                cnf.FixPower + cnf.Power, damageStr.ColorText("yellow"));
        }

        var net = LogicService.GetInstance();
        lvBtn.Btn(() =>
        {
            // Row Level-2 holds the cost of the next level: at level 3 row 1 is read, the same row
            // getSkillDmg reads once the skill reaches level 4. No row means the skill cannot go
            // higher.
            MagicLevelUp cnf1 = ConfigManager.GetSkillLevelUpCnfByIdAndLv(cnf.Id, info.Level - 2);
            if (cnf1 == null)
            {
                ExtentOfTips.Fly("技能无法继续升级");
                return;
            }

            var items = new System.Collections.Generic.List<LogicSer.Item>();
            foreach (var str in cnf1.LevelUpNeed)
            {
                // Each need is 'itemId#count'; a value that fails to parse stays 0.
                var arr = str.Split('#');
                int.TryParse(arr[0], out var itemId);
                int.TryParse(arr[1], out var itemNeed);
                items.Add(new LogicSer.Item()
                {
                    ItemId = itemId,
                    Count = itemNeed,
                    ItemType = ItemShow.GetItemType(itemId)
                });
            }

            TipsManager.GetInstance().ItemShowWindows(items,
                string.Format("升级{0}至{1}需要下列道具", cnf.MagName, info.Level + 1), () =>
                {
                    net.net.SendAndListen<ReqLevelUpSkill, ResLevelUpSkill>(MsgId.LevelUpSkill, (req) =>
                    {
                        req.SkillId = info.SkillId;
                    }, res =>
                    {
                        info.Level++;
                        Show(info);
                        ExtentOfTips.Fly("升级成功");
                    }, true);
                }, () => { });
        });
        skillDesc.text = cnf.Info;
        skillOn.SetActive(checkSkillOnPos(info.SkillId));
    }

    bool checkSkillOnPos(int skillId)
    {
        var pos = GetCurPos();
        foreach (var v in pos)
        {
            if (v.Value == skillId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same lookup as SkillPage.GetCurPos: a set with no entry gets an empty one appended to the
    /// role data.
    /// </summary>
    System.Collections.Generic.Dictionary<int, int> GetCurPos()
    {
        AccountInfo info = ServerData.GetRoleData();
        //取回当前位置的消息
        foreach (PosSkill v in info.OnPosSkill)
        {
            if (v.PosIndexNumber == info.PosIndexNumber)
            {
                return v.OnPosSkill;
            }
        }

        var pos = new PosSkill()
        {
            PosIndexNumber = info.PosIndexNumber
        };
        info.OnPosSkill.Add(pos);
        return pos.OnPosSkill;
    }
}
