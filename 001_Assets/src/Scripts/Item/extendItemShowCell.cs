/*
 * Turns an item's attribute values into UI text, either as one row per stat inside a content
 * Transform or as a single joined string. Each row method walks the stats in a fixed order and
 * hands every stat to UtilsExtend.ReloadViewListWithOldChild together with a shared slot index. A
 * stat whose value is zero hides the child it was given and does not advance the index, so the
 * next stat is offered the same slot. PutAttributeInContentView2 and GetAttributeText cover the
 * same base stats as PutAttributeInContentView plus nine extra percentage stats. A small
 * OpenDialog extension forwards an item to the ItemShow singleton.
 */
using LogicSer;
using PlanTable;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class extendItemShowCell
{

    /// <summary>
    /// Forwards to the ItemShow singleton's OpenDailog and returns the ItemShowCell it gives back.
    /// </summary>
    public static ItemShowCell OpenDialog(this LogicSer.Item item ) {
        return ItemShow.GetInstance().OpenDailog(item);
    }
 


    /// <summary>
    /// Extension form of the three-argument overload below, with the attribute moved to the
    /// receiver.
    /// </summary>
    public static void PutAttributeInContentView(this LogicSer.Attribute a, Transform content,Transform prefab)
    {
        PutAttributeInContentView(content, prefab, a);
    }
    /// <summary>
    /// Extension form of the longer three-argument PutAttributeInContentView2 below.
    /// </summary>
    public static void PutAttributeInContentView2(this LogicSer.Attribute a, Transform content,Transform prefab)
    {
        PutAttributeInContentView2(content, prefab, a);
    }

    /// <summary>
    /// Writes one coloured row per dictionary entry. Each row uses that entry's AttackRate, and its
    /// colour and label come from the Element config row with the same key.
    /// </summary>
    public static void PutElementAttributeInContentView(Transform content, Transform prefab, Dictionary<int, LogicSer.Attribute> dictionary)
    {
        // index is the row slot handed to ReloadViewListWithOldChild. It is passed by value on
        // each call and raised inside the callback only when a row is written.
        int index = 0;
        // Rows follow the Dictionary's enumeration order, which is not a key sort.
        foreach (var kv in dictionary)
        {
            // Looked up once per entry. The callback captures this entry's cnf and kv, so each row
            // uses its own element's values.
            var cnf = ConfigManager.GetConfigById<Element>(kv.Key);
            UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child) {
                var atk = kv.Value.AttackRate;
                // A zero rate hides the supplied child and leaves index as it is, so the next
                // entry is offered the same slot index.
                if( atk == 0)
                {
                    child.gameObject.SetActive(false);
                    return;
                }
                // Unity rich text. With a Color of "ff0000", a label and a rate of 15, this gives
                // <color=#ff0000>label:+15</color>.
                child.GetComponent<Text>().text = string.Format("<color=#{0}>{1}:+{2}</color>", cnf.Color, cnf.Describe, atk);
                index++;
            });
        }
    }
    /// <summary>
    /// Fills rows for twelve stats in a fixed order: Hpmax, Mpmax, the Atkmin–Atkmax range, the
    /// Defmin–Defmax range, DmgIncr, DmgDesc, Critical, CriticalDmg, Hit, Luck, AtkSpeed and ExpUp.
    /// Any stat that is zero is skipped.
    /// </summary>
    public static void PutAttributeInContentView(Transform content,Transform prefab,LogicSer.Attribute a)
    {
        var index = 0;
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            // Every block below follows one pattern: read a field, then hide the child and keep
            // index if the value is 0, or else write label:value and advance index. For example,
            // with Hpmax 0 and Mpmax 50, slot 0 is hidden for Hpmax, Mpmax is offered slot 0 again
            // and fills it, and index becomes 1.
            var str = a.Hpmax;
            if (str == 0)
            {
                child.gameObject.SetActive(false);
                // Returning before index++ is what keeps the slot free for the next stat.
                return;
            }
            string hpStr = string.Format("血量上限:{0}", str);
            child.GetComponent<Text>().text = hpStr;
            index++;
        });
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var mpmax = a.Mpmax;
            if (mpmax == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("蓝量上限:{0}", mpmax);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var atkmin = a.Atkmin;
            var atkmax = a.Atkmax;
            // The range row appears when either bound is non-zero, so Atkmin 0 with Atkmax 12
            // shows 0-12.
            if (atkmin == 0 && atkmax == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("攻击力:{0}-{1}", atkmin,atkmax);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var Defmin = a.Defmin;
            var Defmax = a.Defmax;
            if (Defmin == 0 && Defmax == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("防御:{0}-{1}", Defmin, Defmax);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.DmgIncr;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            // Percentage stats print the stored value followed by %, so 8 shows as 8%. No scaling
            // is applied.
            string mpStr = string.Format("伤害加深:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.DmgDesc;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("伤害减免:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.Critical;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("暴击率:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.CriticalDmg;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("暴击伤害:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.Hit;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("命中率:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            // Luck is printed as a plain number with no suffix.
            var o = a.Luck;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("幸运值:{0}", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.AtkSpeed;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            // AtkSpeed is printed with an ms suffix rather than %.
            string mpStr = string.Format("攻击速度:{0}ms", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.ExpUp;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("经验增强:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });
    }



    /// <summary>
    /// Writes the same twelve rows as PutAttributeInContentView, in the same order and with the
    /// same hide-on-zero rule. It then adds nine more: HpPercent, MpPercent, AttackRate, DefRate,
    /// SuckBlood, IgnoreDef, Batter, GoldGainUp and SkillCdDown, for twenty-one calls in all.
    /// </summary>
    public static void PutAttributeInContentView2(Transform content,Transform prefab,LogicSer.Attribute a)
    {
        // Shared by every callback in this method. It ends equal to the number of rows actually
        // written.
        var index = 0;
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var str = a.Hpmax;
            if (str == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string hpStr = string.Format("血量上限:{0}", str);
            child.GetComponent<Text>().text = hpStr;
            index++;
        });
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var mpmax = a.Mpmax;
            if (mpmax == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("蓝量上限:{0}", mpmax);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var atkmin = a.Atkmin;
            var atkmax = a.Atkmax;
            if (atkmin == 0 && atkmax == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("攻击力:{0}-{1}", atkmin,atkmax);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var Defmin = a.Defmin;
            var Defmax = a.Defmax;
            if (Defmin == 0 && Defmax == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("防御:{0}-{1}", Defmin, Defmax);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.DmgIncr;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("伤害加深:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.DmgDesc;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("伤害减免:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.Critical;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("暴击率:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.CriticalDmg;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("暴击伤害:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.Hit;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("命中率:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.Luck;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("幸运值:{0}", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.AtkSpeed;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("攻击速度:{0}ms", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.ExpUp;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("经验增强:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        // The stats from here on appear only in this variant. Each prints as a percentage and
        // follows the same hide-on-zero rule.
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.HpPercent;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("血量增强:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.MpPercent;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("蓝量增强:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.AttackRate;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("攻击增幅:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.DefRate;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("防御增幅:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.SuckBlood;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("攻击吸血:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.IgnoreDef;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("忽视防御:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.Batter;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("连击概率:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.GoldGainUp;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("金币增强:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

        // This is the last row. The method makes no call for any slot past the final index.
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, delegate (Transform child)
        {
            var o = a.SkillCdDown;
            if (o == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            string mpStr = string.Format("冷却减少:{0}%", o);
            child.GetComponent<Text>().text = mpStr;
            index++;
        });

    }





    /// <summary>
    /// Builds one string of every non-zero stat, with each piece prefixed by spliter, and then
    /// strips the separators at the ends. An attribute with every stat at zero gives an empty
    /// string.
    /// </summary>
    public static string GetAttributeText(this LogicSer.Attribute a,string spliter = "\n")
    {
        string baseinfo = "";
        // value and value2 are reused for each field in turn. The order of the checks sets the
        // order of the lines in the output.
        int value = a.Hpmax;
        if(value != 0)
        {
            // Each piece starts with spliter, so before the final Trim the string always begins
            // with a separator.
            baseinfo += string.Format("{0}生命上限:{1}", spliter, value);
        }
        value = a.Mpmax;
        if(value != 0)
        {
            baseinfo += string.Format("{0}法力上限:{1}", spliter, value);
        }

        value = a.Atkmin;
        var value2 = a.Atkmax;
        // Ranges count when either bound is non-zero, the same as in the row views above.
        if (value != 0 || value2 != 0)
        {
            baseinfo += string.Format("{0}物理攻击:{1}-{2}", spliter, value,value2);
        }

        value = a.Defmin;
        value2 = a.Defmax;
        if (value != 0 || value2 != 0)
        {
            baseinfo += string.Format("{0}物理防御:{1}-{2}", spliter, value, value2);
        }

        value = a.DmgIncr;
        if(value != 0)
        {
            baseinfo += string.Format("{0}伤害加深:{1}%", spliter, value);

        }

        value = a.DmgDesc;
        if (value != 0)
        {
            baseinfo += string.Format("{0}伤害减免:{1}%", spliter, value);
        }

        value = a.Critical;
        if (value != 0)
        {
            baseinfo += string.Format("{0}暴击概率:{1}%", spliter, value);
        }

        value = a.CriticalDmg;
        if (value != 0)
        {
            baseinfo += string.Format("{0}暴击伤害:{1}%", spliter, value);
        }

        value = a.Hit;
        if (value != 0)
        {
            baseinfo += string.Format("{0}命中概率:{1}%", spliter, value);
        }

        value = a.Luck;
        if (value != 0)
        {
            baseinfo += string.Format("{0}幸运属性:{1}", spliter, value);
        }

        value = a.AtkSpeed;
        if (value != 0)
        {
            // Attack speed keeps the ms suffix here too.
            baseinfo += string.Format("{0}攻击速度:{1}ms", spliter, value);
        }
        value = a.ExpUp;
        if (value != 0)
        {
            baseinfo += string.Format("{0}经验增强:{1}%", spliter, value);
        }

        value = a.HpPercent;
        if (value != 0)
        {
            baseinfo += string.Format("{0}血量增强:{1}%", spliter, value);
        }

        value = a.MpPercent;
        if (value != 0)
        {
            baseinfo += string.Format("{0}蓝量增强:{1}%", spliter, value);
        }

        value = a.AttackRate;
        if (value != 0)
        {
            baseinfo += string.Format("{0}攻击增幅:{1}%", spliter, value);
        }

        value = a.DefRate;
        if (value != 0)
        {
            baseinfo += string.Format("{0}防御增幅{1}%", spliter, value);
        }

        value = a.SuckBlood;
        if (value != 0)
        {
            baseinfo += string.Format("{0}攻击吸血{1}", spliter, value);
        }

        value = a.IgnoreDef;
        if (value != 0)
        {
            baseinfo += string.Format("{0}忽视防御{1}%", spliter, value);
        }

        value = a.Batter;
        if (value != 0)
        {
            baseinfo += string.Format("{0}连击概率{1}%", spliter, value);
        }

        value = a.GoldGainUp;
        if (value != 0)
        {
            baseinfo += string.Format("{0}金币增强{1}%", spliter, value);
        }

        value = a.SkillCdDown;
        if (value != 0)
        {
            baseinfo += string.Format("{0}冷却减少{1}%", spliter, value);
        }

        
        // Trim removes spliter[0] from both ends. With "\n", Hpmax 100 and Critical 5,
        // "\n生命上限:100\n暴击概率:5%" becomes two lines with no leading break. Only the first character
        // is trimmed, so a spliter of ", " leaves a leading space. An empty spliter throws
        // IndexOutOfRangeException at spliter[0].
        return baseinfo.Trim(spliter[0]);
    }
}
