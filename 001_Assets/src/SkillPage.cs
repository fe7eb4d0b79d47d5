/*
 * Runs the skill panel: a list of the role's skills, five placement slots for the active position
 * set, and three toggles that switch between sets One, Two and Three. Awake registers the
 * OpenSkillPanel reply handler, which replaces the role's SkillList and redraws the list, then
 * builds the slots and toggles and asks the server for the panel; OnEnable asks again. _selected
 * and lastSlot carry the skill picked in the list over to the placement slots. Changes are sent to
 * the server first, and local role data is updated and the views redrawn only in the reply
 * callbacks.
 */
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class SkillPage : MonoBehaviour
{
    SocketTcp net;
    /// <summary>
    /// Slot component currently highlighted, so a new pick can unhighlight it; null when nothing is
    /// picked.
    /// </summary>
    SkillSlot lastSlot;
    /// <summary>
    /// Skill picked in the list; placement slot clicks read it to decide between placing and
    /// removing.
    /// </summary>
    SkillInfo _selected = null;

    void Awake()
    {
        net = LogicService.GetInstance().net;
        net.RegistFunc<ResOpenSkillPanel>(MsgId.OpenSkillPanel, (res) =>
        {
            AccountInfo info = ServerData.GetRoleData();
            // Skills are sorted highest SkillId first; the lazy query reads res.Info, so clearing
            // SkillList before AddRange enumerates it loses nothing.
            IOrderedEnumerable<SkillInfo> list = res.Info.OrderByDescending(c => c.SkillId);
            info.SkillList.Clear();
            info.SkillList.AddRange(list);
            flashSkillList();
        });
        loadPosList();
        //切换位置
        {
            AccountInfo info = ServerData.GetRoleData();
            Transform btnGroup = transform.Find("btnGroup");
            // Each toggle is bound to a fixed set; the three blocks differ only in child index,
            // label and SkillOnPosIndex value.
            btnGroup.ReloadViewListWithOldChild(0, child =>
            {
                child.Find<Text>("Text").text = "1";
                child.GetComponent<Toggle>().onValueChanged.AddListener((val) =>
                {
                    if (val)
                    {
                        // Already on this set, so no request is sent; this also covers the
                        // listener firing when Awake turns on the toggle matching the stored set
                        // below.
                        if (info.PosIndexNumber == SkillOnPosIndex.One)
                            return;
                        net.SendAndListen<ReqSwitchSkillPosIndex, ResSwitchSkillPosIndex>(MsgId.SwitchSkillPosIndex,
                            req => { req.TpIndex = SkillOnPosIndex.One; },
                            (res) =>
                            {
                                // The set changes locally only after the server replies;
                                // loadPosList then reads the new set's slots through GetCurPos.
                                info.PosIndexNumber = SkillOnPosIndex.One;
                                flashSkillList();
                                loadPosList();
                            }, true);
                    }
                });
            });
            btnGroup.ReloadViewListWithOldChild(1, child =>
            {
                child.Find<Text>("Text").text = "2";
                child.GetComponent<Toggle>().onValueChanged.AddListener((val) =>
                {
                    if (val)
                    {
                        if (info.PosIndexNumber == SkillOnPosIndex.Two)
                            return;
                        net.SendAndListen<ReqSwitchSkillPosIndex, ResSwitchSkillPosIndex>(MsgId.SwitchSkillPosIndex,
                            req => { req.TpIndex = SkillOnPosIndex.Two; },
                            (res) =>
                            {
                                info.PosIndexNumber = SkillOnPosIndex.Two;
                                flashSkillList();
                                loadPosList();
                            }, true);
                    }
                });
            });
            btnGroup.ReloadViewListWithOldChild(2, child =>
            {
                child.Find<Text>("Text").text = "3";
                child.GetComponent<Toggle>().onValueChanged.AddListener((val) =>
                {
                    if (val)
                    {
                        if (info.PosIndexNumber == SkillOnPosIndex.Three)
                            return;
                        net.SendAndListen<ReqSwitchSkillPosIndex, ResSwitchSkillPosIndex>(MsgId.SwitchSkillPosIndex,
                            req =>
                            {
                                req.TpIndex = SkillOnPosIndex.Three;
                            },
                            (res) =>
                            {
                                info.PosIndexNumber = SkillOnPosIndex.Three;
                                flashSkillList();
                                loadPosList();
                            }, true);
                    }
                });
            });
            // Turns on the toggle for the stored set; any other value leaves all three toggles as
            // they are.
            switch (info.PosIndexNumber)
            {
                case SkillOnPosIndex.One:
                    btnGroup.GetChild(0).GetComponent<Toggle>().isOn = true;
                    break;
                case SkillOnPosIndex.Two:
                    btnGroup.GetChild(1).GetComponent<Toggle>().isOn = true;
                    break;
                case SkillOnPosIndex.Three:
                    btnGroup.GetChild(2).GetComponent<Toggle>().isOn = true;
                    break;
            }
        }
        net.SendDataToServer<ReqOpenSkillPanel>(MsgId.OpenSkillPanel, null);
    }

    void OnEnable()
    {
        net.SendDataToServer<ReqOpenSkillPanel>(MsgId.OpenSkillPanel, null);
    }

    void flashSkillList()
    {
        Transform content = transform.Find("skillList/view/Content");
        AccountInfo info = ServerData.GetRoleData();
        int skillIndex = 0;
        content.CloseAllChild();
        foreach (var skill in info.SkillList)
        {
            // The returned value becomes the index for the next skill, so skills fill children in
            // SkillList order.
            skillIndex = content.ReloadViewListWithOldChild(skillIndex, child =>
            {
                SkillSlot slot = child.GetComponent<SkillSlot>();
                slot.Show(skill);
                // Keeps the highlight across redraws by comparing each skill with _selected using
                // ==.
                slot.SetActiveSkill(_selected == skill);
                child.Btn(() =>
                {
                    // Clicking the picked slot again clears the pick; otherwise the previous
                    // highlight is turned off and this slot becomes the pick.
                    if (lastSlot == slot)
                    {
                        slot.SetActiveSkill(false);
                        _selected = null;
                        lastSlot = null;
                        return;
                    }

                    if (lastSlot != null)
                    {
                        lastSlot.SetActiveSkill(false);
                    }

                    lastSlot = slot;
                    slot.SetActiveSkill(true);
                    _selected = skill;
                });
            });
        }
    }

    /// <summary>
    /// Returns the slot map of the active set, keyed by slot index 0 to 4 with a skill id as value.
    /// When the role has no entry for the set yet, an empty one is appended to OnPosSkill, so later
    /// calls and local edits share that same dictionary.
    /// </summary>
    Dictionary<int, int> GetCurPos()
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

    void loadPosList()
    {
        Dictionary<int, int> dic = GetCurPos();
        Transform content = transform.Find("posSkillList");
        // Always five placement slots.
        for (var i = 0; i < 5; i++)
        {
            // A for-loop variable is shared by all closures made in the loop, so this copy gives
            // each slot its own index.
            var skillIndex = i;
            content.ReloadViewListWithOldChild(skillIndex, child =>
            {
                if (dic.TryGetValue(skillIndex, out var index))
                {
                    // The slot value is looked up as a Magic config id to get the displayed name.
                    PlanTable.Magic slot = extendOfConfig.GetConfigById<PlanTable.Magic>(index);
                    child.Find<Text>("Text").text = slot.MagName;
                }
                else
                {
                    child.Find<Text>("Text").text = "";
                }

                var net = LogicService.GetInstance().net;
                child.Btn(() =>
                {
                    // Re-read at click time, since the active set may have changed after this slot
                    // was built.
                    dic = GetCurPos();
                    // With nothing picked, a click on a filled slot asks for confirmation and
                    // sends SkillId 0 for that index; a click on an empty slot does nothing.
                    if (_selected == null)
                    {
                        if (dic.ContainsKey(skillIndex))
                        {
                            ExtentOfTips.Confirm("是否确定下阵技能?", () =>
                            {
                                net.SendAndListen<ReqSetSkillOnPos, ResSetSkillOnPos>(MsgId.SetSkillOnPos,
                                    req =>
                                    {
                                        req.Index = skillIndex;
                                        req.SkillId = 0;
                                    },
                                    (res) =>
                                    {
                                        dic.Remove(skillIndex);
                                        loadPosList();
                                        flashSkillList();
                                    }, true);
                            }, null);
                        }

                        return;
                    }

                    // Placing the same skill that already fills this slot sends nothing.
                    if (dic.TryGetValue(skillIndex, out var skiId))
                    {
                        if (skiId == _selected.SkillId)
                        {
                            return;
                        }
                    }

                    net.SendAndListen<ReqSetSkillOnPos, ResSetSkillOnPos>(MsgId.SetSkillOnPos,
                        req =>
                        {
                            req.Index = skillIndex;
                            req.SkillId = _selected.SkillId;
                            req.Tp = ServerData.GetRoleData().PosIndexNumber;
                        },
                        (res) =>
                        {
                            // A skill holds at most one slot per set, so its old slot is freed
                            // before the new one is filled: with {0:101, 2:205}, placing 101 in
                            // slot 2 gives {2:101}. The loop stops right after Remove because the
                            // dictionary being enumerated has changed.
                            foreach (var kv in dic)
                            {
                                if (kv.Value == _selected.SkillId)
                                {
                                    dic.Remove(kv.Key);
                                    break;
                                }
                            }

                            dic[skillIndex] = _selected.SkillId;
                            loadPosList();
                            flashSkillList();
                        }, true);
                });
            });
        }
    }
}
