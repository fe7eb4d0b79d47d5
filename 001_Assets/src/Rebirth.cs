/*
 * Drives the rebirth panel. OnEnable reads the Reincarnation config for the next rebirth level
 * (current + 1) and shows the level requirement, the item cost from "itemId#count", the attribute
 * list from "type#value" entries, and the level the role drops to. Start wires the rebirth button
 * to a server request. On success, local role data is updated to match the step just taken, this
 * role's cached auto-settings are reset, and the view returns to the main map and battle UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using LogicSer;
using PlanTable;
using Item = PlanTable.Item;
using Battle;

public class Rebirth : MonoBehaviour
{
    void Start()
    {
        Button btn = transform.Find("btnRebirth").GetComponent<Button>();
        btn.onClick.RemoveAllListeners();

        btn.onClick.AddListener(() =>
        {
            LogicService.GetInstance().ReqRebirth(
                (req) =>
                {

                },
                (res) =>
                {
                    // The config is read before RebirthLevel is incremented, so it is the entry
                    // for the rebirth just done. For example, from level 2 it reads entry 3, sets
                    // RebirthLevel to 3 and sets Level to that entry's ReLevel.
                    Reincarnation reincarnation = ConfigManager.GetConfigById<Reincarnation>(ServerData.GetRoleData().RebirthLevel + 1);

                    ServerData.GetRoleData().RebirthLevel++;
                    ServerData.GetRoleData().Level = reincarnation.ReLevel;

                    // Equipment with Index below 16 is stripped from the role's list. Matches are
                    // collected first and removed afterwards, because removing from a List while a
                    // foreach enumerates it throws.
                    List<Equip> list = ServerData.GetRoleData().Equip;
                    List<Equip> gEquip = new List<Equip>();
                    foreach (Equip equip in list)
                    {
                        if ((int)equip.Index < 16)
                        {
                            gEquip.Add(equip);
                        }
                    }
                    foreach (Equip equip in gEquip)
                    {
                        list.Remove(equip);
                    }

                    // Each key is prefixed with the role uid so the reset only touches this role;
                    // the flags go back to false and auto_level to 0.
                    PlayerCache.StoreInUnity(ServerData.GetRoleUid() + "medal", false);
                    PlayerCache.StoreInUnity(ServerData.GetRoleUid() + "auto_zero", false);
                    PlayerCache.StoreInUnity(ServerData.GetRoleUid() + "auto_one", false);
                    PlayerCache.StoreInUnity(ServerData.GetRoleUid() + "auto_two", false);
                    PlayerCache.StoreInUnity(ServerData.GetRoleUid() + "auto_three", false);
                    PlayerCache.StoreInUnity(ServerData.GetRoleUid() + "auto_level", 0);
                    PlayerCache.StoreInUnity(ServerData.GetRoleUid() + "auto_sellDrug", false);
                    PlayerCache.StoreInUnity(ServerData.GetRoleUid() + "autoCombine", false);

                    TopUI.instance.FlashTopStateBar();
                    ExtentOfTips.Fly("转生成功");
                    // Runs the panel fill again so the texts now describe the next rebirth level.
                    OnEnable();
                    //强制回到主城
                    ServerData.SetMap(1);
                    //切换到战斗ui
                    Utils.Find<Toggle>(UIManager.btnGroup, "battleBtn").isOn = true;
                    BattleAreaManager.GetBattle(BattleType.MainBattle).ClearAllMon(false);
                });
        });
    }

    void OnEnable()
    {
        // For example, RebirthLevel 2 shows "2转".
        transform.Find("txtNum").GetComponent<Text>().text = string.Format("{0}转", ServerData.GetRoleData().RebirthLevel);

        Reincarnation reincarnation = ConfigManager.GetConfigById<Reincarnation>(ServerData.GetRoleData().RebirthLevel + 1);
        transform.Find("txtCondition").GetComponent<Text>().text = string.Format("条件：达{0}级", reincarnation.LevelNeed);

        // ReLevelNeed is "itemId#count". Convert.ToInt32 throws on a non-numeric id, unlike the
        // TryParse used for the Need entries below.
        string[] strs = reincarnation.ReLevelNeed.Split('#');
        Item item = ConfigManager.GetConfigById<Item>(Convert.ToInt32(strs[0]));
        transform.Find("txtNeed").GetComponent<Text>().text = "需求：" + item.Name + " x " + strs[1];

        LogicSer.Attribute att = new LogicSer.Attribute();
        foreach(string s in reincarnation.Need)
        {
            string[] ss = s.Split(new char[] { '#' });
            int id;
            int.TryParse(ss[0], out id);
            int value;
            int.TryParse(ss[1], out value);
            att.Add(id, value);
        }
        Transform content = transform.Find("txtImg/Scroll View/Viewport/Content");
        // The first child of Content serves as the template row for each attribute entry.
        extendItemShowCell.PutAttributeInContentView(att, content, content.GetChild(0));

        transform.Find("txtTarget").GetComponent<Text>().text = string.Format("下降到：{0}级", reincarnation.ReLevel);
    }
}
