/*
 * Builds an equipment-collection screen. EquipCollection fills an endless scrolling list from
 * EquipShow config rows, and each row's EquipCollectionSlot shows that set's required equipment,
 * the player's current collection and its rewards. Clicking a row fills a shared attribute page
 * with six tiered reward lines, while the header button fills it with the total attributes held in
 * ServerData. In a slot, clicking a required item offers higher-star items from the pack and sends
 * a PutEquipOn request. The response updates ServerData and redraws that slot.
 */
using System;
using System.Collections.Generic;
using PlanTable;
using Mopsicus.InfiniteScroll;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Vector3 = UnityEngine.Vector3;

public class EquipCollection : MonoBehaviour
{
    private EndlessScroll scroll = null;
    private void Awake()
    {
        // The attribute page is shared by the header button and every row; clicking its background
        // only hides it.
        Transform attributePage = transform.Find("attributePage");
        Utils.Btn(attributePage.Find("bg"), () =>
        {
            attributePage.gameObject.SetActive(false);
        });
        Transform attributeContent = attributePage.Find("page/content");
        List<EquipShow> cnfList = ConfigManager.GetConfigList<EquipShow>();
        int cnfCount = cnfList.Count;
        // tmpCount keeps the original config count for wrapping indices, while cnfCount grows on
        // each pull; the config list must be non-empty for the modulo below.
        int tmpCount = cnfCount;
        Utils.Btn(transform.Find("btn"),() =>
        {
            attributePage.gameObject.SetActive(true);
            // Child 0 of the content node serves as the template for the total-attribute lines.
            extendItemShowCell.PutAttributeInContentView(ServerData.ResEquipCollectionInfo.TotalAttribute,attributeContent,attributeContent.GetChild(0));
        });
        scroll = Utils.Find<EndlessScroll>(transform, "list");
        scroll.OnFill  = (offset, obj) =>
        {
            // Wrapping repeats the config rows as the list grows, e.g. with 10 rows an offset of
            // 23 maps to row 3.
            int realIndex = offset % tmpCount;
            EquipShow cnf = cnfList[realIndex];
            EquipCollectionSlot slot = obj.GetComponent<EquipCollectionSlot>();
            // The lookup can yield null when the player has no entry for this set, and the slot
            // treats null as nothing collected.
            LogicSer.EquipCollection collection = ServerData.ResEquipCollectionInfo.CollectionInfo.GetValue(cnf.Id);
            slot.Show(cnf,collection, () =>
            {
                    attributePage.gameObject.SetActive(true);
                    // Existing children are hidden and then reused by index 0 to 5, and tier i
                    // takes Reward i and StarColor(i) for its text colour.
                    attributeContent.CloseAllChild();
                    attributeContent.ReloadViewListWithOldChild(0, cell =>
                    {
                        LogicSer.Attribute att = new LogicSer.Attribute();
                        att.Add(cnf.Reward0);
                        Text _text = cell.GetComponent<Text>();
                        _text.text = "白色属性:"+extendItemShowCell.GetAttributeText(att,"\t");
                        _text.color = Extend.StarColor(0);
                    });
                    attributeContent.ReloadViewListWithOldChild(1,  cell =>
                    {
                        LogicSer.Attribute att = new LogicSer.Attribute();
                        att.Add(cnf.Reward1);
                        Text _text = cell.GetComponent<Text>();
                        _text.text = "绿色属性:"+extendItemShowCell.GetAttributeText(att,"\t");
                        _text.color = Extend.StarColor(1);
                    });
                    attributeContent.ReloadViewListWithOldChild(2,  cell =>
                    {
                        LogicSer.Attribute att = new LogicSer.Attribute();
                        att.Add(cnf.Reward2);
                        Text _text = cell.GetComponent<Text>();
                        _text.text = "蓝装属性:"+extendItemShowCell.GetAttributeText(att,"\t");
                        _text.color = Extend.StarColor(2);
                    });
                    attributeContent.ReloadViewListWithOldChild(3,  cell =>
                    {
                        LogicSer.Attribute att = new LogicSer.Attribute();
                        att.Add(cnf.Reward3);
                        Text _text = cell.GetComponent<Text>();
                        _text.text = "紫装属性:"+extendItemShowCell.GetAttributeText(att,"\t");
                        _text.color = Extend.StarColor(3);
                    });
                    attributeContent.ReloadViewListWithOldChild(4,  cell =>
                    {
                        LogicSer.Attribute att = new LogicSer.Attribute();
                        att.Add(cnf.Reward4);
                        Text _text = cell.GetComponent<Text>();
                        _text.text = "红装属性:"+extendItemShowCell.GetAttributeText(att,"\t");
                        _text.color = Extend.StarColor(4);
                    });
                    attributeContent.ReloadViewListWithOldChild(5,  cell =>
                    {
                        LogicSer.Attribute att = new LogicSer.Attribute();
                        att.Add(cnf.Reward5);
                        Text _text = cell.GetComponent<Text>();
                        _text.text = "橙装属性:"+extendItemShowCell.GetAttributeText(att,"\t");
                        _text.color = Extend.StarColor(5);
                    });
            });
        };
        scroll.OnHeight = (_)=> 150;
        scroll.ItemSpacing = 10;
        // Each pull adds exactly one more item in the pull direction, so the list keeps extending
        // by cycling through the config rows.
        scroll.OnPull = (direction) =>
        {
            cnfCount++;
            scroll.ApplyDataTo(cnfCount,1,direction);
        };
        scroll.InitData(cnfCount);
    }
}

public class EquipCollectionSlot : MonoBehaviour
{
    private Transform content;
    private GameObject completeText;
    /// <summary>
    /// Guards load so the child lookups run only once, since Show is called again after every
    /// PutEquipOn response.
    /// </summary>
    private bool init = false;
    private Text rewardContent;
    /// <summary>
    /// Re-runs Flash whenever the slot is enabled again, so pack and level changes show up; it is
    /// cleared once the set is complete.
    /// </summary>
    private UnityEngine.Events.UnityAction enableEvent = null;
    private void load()
    {
        if(init)
        {
            return;
        }
        init = true;
        content = transform.Find("equipList");
        rewardContent = Utils.Find<Text>(transform, "reward");
        completeText = transform.Find("complete").gameObject;
    }
    private void OnEnable()
    {
        enableEvent?.Invoke();
    }

    public void Show(PlanTable.EquipShow cnf,LogicSer.EquipCollection collection,System.Action btnEvent)
    {
        this.load();
        UIManager manager = UIManager.GetInstance();
        enableEvent = () =>
        {
            this.Flash(cnf,collection,btnEvent);
        };
        if(cnf.Reward0.Count > 0)
        {
            LogicSer.Attribute att = new LogicSer.Attribute();
            att.Add(cnf.Reward0);
            extendItemShowCell.GetAttributeText(att,"\n");
        }
        // Each reward entry is split on '#', with the first part parsed as an item id and the
        // second shown as a count, e.g. "1001#5" gives that item's name followed by " × 5";
        // int.Parse throws on a non-numeric id.
        String rewardString = "";
        cnf.Reward.Each(e =>
        {
            String[] st = e.Split('#');
            Item item = extendOfConfig.GetConfigById<Item>(int.Parse(st[0]));
            rewardString += item.Name+" × "+st[1]+"\t";
            return true;
        });
        this.rewardContent.text = string.Format("等级{0}时解锁\t普通奖励:{1}\n<color=yellow>点击展开详细属性</color>",cnf.LevelNeed,rewardString);
        // The reward text doubles as the button that opens the attribute page for this row.
        Utils.Btn(rewardContent.transform,  btnEvent);
        Flash(cnf,collection,btnEvent);
    }

    private void Flash(PlanTable.EquipShow cnf,LogicSer.EquipCollection collection,System.Action btnEvent)
    {
        int contentCount = 0;
        completeText.SetActive(false);
        // The set counts as complete when the collection holds at least as many items as
        // EquipNeeds lists.
        if(collection!= null && collection.ItemNameList.Count >= cnf.EquipNeeds.Count)
        {
            enableEvent = null;
            completeText.SetActive(true);
        }
        for (int i = 0, count = cnf.EquipNeeds.Count; i < count; i++)
        {
            int index = i;
            // If parsing fails, itemId stays 0.
            int.TryParse(cnf.EquipNeeds[i],out int itemId);
            Item item = extendOfConfig.GetConfigById<Item>(itemId);
            LogicSer.Item oldEquip = collection == null ? null : collection.ItemNameList.GetValue(itemId);
            // contentCount is passed in and reassigned from the return value so each required item
            // reuses the next existing child.
            contentCount = content.ReloadViewListWithOldChild(contentCount, ResourcesLoader.getItemSlotPrefab()  ,child =>
            {
                ItemSlot slot = child.GetComponent<ItemSlot>();
                if(oldEquip == null)
                {
                    // Without an equipped item the slot shows the config item by id; otherwise it
                    // shows the equipped instance with its own data.
                    slot.Show(item.Id).SetSize(75, 75);
                }
                else
                {
                    slot.Show(oldEquip).SetSize(75, 75);
                }
                //等级不足时显示黑色
                if(cnf.LevelNeed > ServerData.RoleLevel())
                {
                    slot.SetBlack();
                    Extend.SetRedDotOff(child);
                    Utils.Btn(child,() =>
                    {
                        ExtentOfTips.Fly("等级不足,收集未解锁");
                    });
                    return;
                }
                Extend.SetRedDotOff(child);
                // These are the pack items with this id that could be put into the slot.
                List<LogicSer.Item> itemInpack = ServerData.GetItemByItemId(itemId);
                //如果该套装有旧装备,那么没有比它高阶的,就移除
                if(oldEquip != null)
                {
                    // ToArray iterates a copy so items can be removed from the list; only strictly
                    // higher stars remain, e.g. with star 2 equipped, stars 1 and 2 are dropped
                    // and star 3 is kept.
                    itemInpack.ToArray().Each(tmp =>
                    {
                        if(tmp.Star <= oldEquip.Star)
                        {
                            itemInpack.Remove(tmp);
                        }
                        return true;
                    });
                }
                
                // The red dot marks a slot that has an upgrade candidate available.
                if(itemInpack.Count > 0)
                {
                    Extend.SetOnRedDot(child);
                }

                Utils.Btn(child,() =>
                {
                    // The level is checked again at click time because the role may level up after
                    // the slot was drawn.
                    if(cnf.LevelNeed > ServerData.RoleLevel())
                    {
                        ExtentOfTips.Fly("等级不足,收集未解锁");
                        return;
                    }
                    if(itemInpack.Count == 0)
                    {
                        return;
                    }
                    TipsManager.GetInstance().ItemShowFunctionWin(itemInpack,"选择装备",thisItem =>
                    {
                        SocketTcp net = LogicService.GetInstance().net;
                        net.SendDataToServer(LogicSer.MsgId.PutEquipOn,(LogicSer.ReqPutEquipOn req) =>
                        {
                            req.CnfId = cnf.Id;
                            req.ItemUid = thisItem.ItemUUID;
                        });
                        // The handler stores the new collection and total attributes in
                        // ServerData, then calls Show, which rebinds enableEvent and redraws this
                        // slot.
                        net.RegistFunc<LogicSer.ResPutEquipOn>(LogicSer.MsgId.PutEquipOn,res =>
                        {
                                ServerData.ResEquipCollectionInfo.CollectionInfo[cnf.Id] = res.NewCnf;
                                ServerData.ResEquipCollectionInfo.TotalAttribute = res.TotalAttribute;
                                this.Show(cnf, res.NewCnf,btnEvent);
                        });
                    });
                });
                // The icon stays dark while the set is locked or nothing is equipped, and turns
                // white only for an equipped item at a sufficient level.
                if(cnf.LevelNeed > ServerData.RoleLevel() || oldEquip == null)
                {
                    slot.SetBlack();
                    return;
                }
                slot.SetWhite();
            });
        }
    }
}
