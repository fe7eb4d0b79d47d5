/*
 * Reincarnation panel. The Saṃsāra config for the current PracticeLevel supplies the reward
 * attributes shown, while the config for the next level supplies the progress markers and the gold
 * and item cost. The upgrade button checks that the next level exists and that gold and the item
 * suffice, then sends the practice request. The reply stores the new level and reruns OnEnable to
 * redraw both parts.
 */
using System;
using LogicSer;
using PlanTable;
using Item = PlanTable.Item;
using UnityEngine;
using UnityEngine.UI;

public class Practice : MonoBehaviour
{
    void Start()
    {

        transform.Find("btnAwake").GetComponent<Button>().onClick.AddListener(() =>
        {
            // The next level is PracticeLevel + 1, and a missing config means no further level
            // exists.
            var cnf = ConfigManager.GetConfigById<Saṃsāra>( ServerData.GetRoleData().PracticeLevel + 1 );
            if (cnf == null)
            {
                ExtentOfTips.Fly("已达最大等级");
                return;
            }
            if( ServerData.goldCnt < cnf.NeedGold )
            {
                ExtentOfTips.Fly("金币不足");
                return;
            }

            // cnf.Item is an item id and a count joined by '#', e.g. "5#3" needs three of item 5.
            var list = cnf.Item.Split('#');
            if (!ServerData.CheckItemEnough(Convert.ToInt32(list[0]), Convert.ToInt32(list[1])))
            {
                ExtentOfTips.Fly($"{ConfigManager.GetConfigById<Item>(Convert.ToInt32(list[0])).Name}不足" );
                return;
            }
            LogicService.GetInstance().ReqPractice( req =>{},
                res =>
            {
                ServerData.GetRoleData().PracticeLevel = res.Level;
                OnEnable();
            });
        });
    }

    private void ShowAttribute(int level)
    {
        var cnf = ConfigManager.GetConfigById<Saṃsāra>( level );
        if ( cnf == null)
        {
            transform.Find("Reward").gameObject.SetActive(false);
            return;
        }

        var index = 0;
        transform.Find("Reward").gameObject.SetActive(true);
        // Each child of Reward takes the RewardAttribute entry at the same index, so the config
        // needs at least as many entries as there are children.
        foreach ( Transform it in transform.Find("Reward") )
        {
            var text = it.GetComponent<Text>();
            var attr = new LogicSer.Attribute();
            string[] attrList = cnf.RewardAttribute[index].Split('#');
            Extend.Add(attr, Convert.ToInt32(attrList[0]), Convert.ToInt32(attrList[1]));
            text.text = extendItemShowCell.GetAttributeText( attr, "\n" );
            index += 1;
        }

    }
    

    private void UpdateLevel( int level )
    {
        if( level == 0 )
        {
            return;
        }

        
        var cnf = ConfigManager.GetConfigById<Saṃsāra>(level);
        if (cnf == null)
        {
            return;
        }

        {
            // Levels form groups of 9: lit is the position within the group and num is the number
            // of finished groups. For example, level 12 gives lit 2 (img0 to img2 green) and num 1
            // (Image0 yellow).
            var lit = (level - 1) % 9;
            for (int i = 0; i < 9; i++ )
            {
                if (i <= lit)
                {
                    transform.Find($"Image/img{i}").GetComponent<Image>().color = Color.green;
                }
                else
                {
                    transform.Find($"Image/img{i}").GetComponent<Image>().color = Color.white;
                }
            }

            var num =  (level-1)/9;
            for (int j = 0; j < 11; j++)
            {
                if (j < num)
                {
                    transform.Find($"Images/Image{j}").GetComponent<Image>().color = Color.yellow;
                }
                else
                {
                    transform.Find($"Images/Image{j}").GetComponent<Image>().color = Color.white;
                }
            }
            
        }
        var list = cnf.Item.Split('#');
        // The name of item config 1 is shown next to NeedGold, and the second part of the line
        // comes from cnf.Item.
        var item1 = ConfigManager.GetConfigById<Item>(1);
        var item2 = ConfigManager.GetConfigById<Item>(Convert.ToInt32(list[0]));

        transform.Find("txtNeed").GetComponent<Text>().text =$"需求物：{item1.Name}x{UtilsExtend.NumShowChinese(cnf.NeedGold)}  {item2.Name }x{list[1] }";
    }

    private void OnEnable()
    {
        ShowAttribute(ServerData.GetRoleData().PracticeLevel);
        // Rewards show the current level, while the markers and cost show the next level.
        UpdateLevel( ServerData.GetRoleData().PracticeLevel + 1 );
    }
    
}
