/*
 * Drives an equipment strengthening panel: the player places one item in imgSlot, the panel shows
 * what its next level costs, and a button asks the server to strengthen it. Picking an item
 * instantiates an ItemSlot under imgSlot. OnEnable then fills the four imgSlot_N material slots
 * and Refresh writes the material text, both keyed on the EquipStrengthUp entry for Level + 1.
 * Every path reads imgSlot's first child, so each one checks childCount first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;
using Item = LogicSer.Item;

public class Strengthen : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        transform.Find("btnStrengthen").GetComponent<Button>().onClick.AddListener(() =>
        {
            if (transform.Find("imgSlot").childCount == 0) return;
            var itemSlot = transform.Find("imgSlot").GetChild(0).GetComponent<ItemSlot>();
            LogicService.GetInstance().ReqEquipStrengthen(req => { req.ItemUid = itemSlot.GetItem().ItemUUID; }, res =>
            {
                
                if (res.Succeed)
                {
                    ExtentOfTips.Fly("强化成功");
                }
                else
                {
                    ExtentOfTips.Fly("强化失败");
                }

                // This runs on both success and failure. The reply's level and full strength
                // attribute list replace the local item's values, so the client copy follows the
                // server even when the attempt fails.
                var item = itemSlot.GetItem();
                item.Level = res.Level;
                item.StrengthAttribute.Clear();
                item.StrengthAttribute.AddRange(res.StrengthAttribute);
                var cfgLevel = ConfigManager.GetConfigById<EquipStrengthUp>(item.Level + 1);
                if (cfgLevel != null) Refresh(cfgLevel);
            });
        });

        var btnSelectEquip = transform.Find("imgSlot").GetComponent<Button>();
        btnSelectEquip.onClick.AddListener(() =>
        {
            if (transform.Find("imgSlot").childCount > 0)
            {
                var slot = transform.Find("imgSlot").GetChild(0).GetComponent<ItemSlot>();
                ItemShow.GetInstance().OpenDailog(new[] {slot.GetItem()})
                    .AddBtnEvent(() =>
                    {
                        // DestroyImmediate, unlike Destroy, makes imgSlot's childCount drop to
                        // zero at once, so the next click opens the picker instead of this dialog.
                        DestroyImmediate(slot.gameObject);
                        RemoveNeed();
                        transform.Find("Text").GetComponent<Text>().text = "材料：无";
                    }, "移除");
                return;
            }

            // Candidates start as items whose ItemType value is below 17. The switch below marks
            // every type outside the listed cases for removal, and also rings whose item config
            // has StdMode 38. Only the listed types and the other rings stay selectable.
            var items = ServerData.GetRoleData().Package.Items.Where(item => (int) item.ItemType < 17).ToList();
            var selectArr = new List<Item>();

            foreach (var item in items)
            {
                switch (item.ItemType)
                {
                    case EquipType.ItemTypeRING:
                        if (ConfigManager.GetConfigById<PlanTable.Item>(item.ItemId).StdMode == 38)
                        {
                            selectArr.Add(item);
                        }

                        break;
                    case EquipType.ItemTypeCLOTHMAN:
                    case EquipType.ItemTypeWEAPON:
                    case EquipType.ItemTypeHET:
                    case EquipType.ItemTypeHAND:
                    case EquipType.ItemTypeNECKLACE:
                    case EquipType.ItemTypeMEDAL:
                    case EquipType.ItemTypeBELT:
                    case EquipType.ItemTypeSHOES:
                    case EquipType.ItemTypeMASK:
                    case EquipType.ItemTypeHorseMedal:
                    case EquipType.ItemTypeDrum:
                        break;
                    default:
                        selectArr.Add(item);
                        break;
                }
            }

            // Removal runs after the scan because a List can't be changed while foreach walks it.
            foreach (var item in selectArr)
            {
                items.Remove(item);
            }

            TipsManager.GetInstance().ItemShowFunctionWin(items, "请选择要强化的装备", item =>
            {
                var cfgLevel = ConfigManager.GetConfigById<EquipStrengthUp>(item.Level + 1);
                if (cfgLevel == null)
                {
                    ExtentOfTips.Fly("无法强化");
                    return;
                }

                // The slot must exist first: OnEnable returns early while imgSlot has no child,
                // and OnEnable and Refresh both read the new item's level.
                Instantiate(ResourcesLoader.getItemSlotPrefab(), btnSelectEquip.transform).GetComponent<ItemSlot>()
                    .Show(item);
                OnEnable();
                Refresh(cfgLevel);
            }, null);
        });
    }

    //刷新所需材料
    private void Refresh(EquipStrengthUp equipCnf)
    {
        var text = transform.Find("Text").GetComponent<Text>();
        var result = "";
        foreach (var str in equipCnf.NeedItem)
        {
            // Each NeedItem entry is "itemId#count". For example, "1001#3" appends the configured
            // name of item 1001, then "x", then 3 as formatted by NumShowChinese. Convert.ToInt32
            // throws on a non-numeric part.
            var arr = str.Split('#');
            var itemId = Convert.ToInt32(arr[0]);
            var count = Convert.ToInt32(arr[1]);
            var config = ConfigManager.GetConfigById<PlanTable.Item>(itemId);
            result += " " + config.Name + "x" + count.NumShowChinese();
        }

        text.text = "需要材料：" + result;
    }

    private void RemoveNeed()
    {
        for (var i = 0; i < 4; i++)
        {
            var imgSlot = transform.Find(string.Format("imgSlot_{0}", i));
            if (imgSlot.childCount > 0)
            {
                DestroyImmediate(imgSlot.GetChild(0).gameObject);
            }
        }
    }

    private void OnEnable()
    {
        if (transform.Find("imgSlot").childCount == 0) return;
        RemoveNeed();
        var cfg =
            ConfigManager.GetConfigById<EquipStrengthUp>(transform.Find("imgSlot").GetChild(0).GetComponent<ItemSlot>()
                .GetItem().Level + 1);
        if (cfg == null) return;
        var needItem = new List<Item>();
        foreach (var item in cfg.NeedItem)
        {
            var arr = item.Split('#');
            var targetItem = new Item() {ItemId = Convert.ToInt32(arr[0]), Count = Convert.ToInt32(arr[1])};
            needItem.Add(targetItem);
        }

        var items = new List<Item>();
        // Each package stack counts as one toward a need, whatever its own Count. Needing 2 of
        // item 1001 with stacks of 5, 3 and 1 keeps the first two stacks in package order and
        // skips the third.
        foreach (var item in ServerData.GetRoleData().Package.Items)
        {
            foreach (var targetItem in needItem)
            {
                if (item.ItemId == targetItem.ItemId && targetItem.Count > 0)
                {
                    targetItem.Count--;
                    items.Add(item);
                }
            }
        }

        var num = 4;
        var slotIndex = 0;
        for (var i = 0; i < num; i++)
        {
            if (i >= items.Count)
            {
                break;
            }

            var item = items[i];

            // Each kept stack fills up to four slots with single-count icons until slotIndex
            // reaches four. Stacks of 5 then 3 fill all four slots from the first stack; stacks of
            // 2 then 3 fill slots 0–1, then 2–3.
            var count = item.Count > num ? num : item.Count;
            for (var j = 0; j < count && slotIndex < num; j++)
            {
                var slot = transform.Find(string.Format("imgSlot_{0}", slotIndex));
                Instantiate(ResourcesLoader.getItemSlotPrefab(), slot)
                    .GetComponent<ItemSlot>().Show(item.ItemId, 1);

                slotIndex++;
            }
        }
    }
}
