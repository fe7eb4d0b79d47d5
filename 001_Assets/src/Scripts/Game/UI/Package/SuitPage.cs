/*
 * Shows the role's fashion and special-ring equipment in fixed image slots. The slot map is built
 * lazily on first use; FlashEquip then hides every ItemSlot, shows each slot's "Text" placeholder,
 * and fills the slots of equipped items, creating an ItemSlot from the prefab only when a slot has
 * none yet. Clicking a filled slot opens an item dialog whose button sends an unequip request and
 * redraws the page when the reply arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SuitPage : MonoBehaviour
{
    /// <summary>
    /// Maps each displayed equipment index to its slot image; FlashEquip skips any equip whose
    /// index is not in this map.
    /// </summary>
    Dictionary<LogicSer.EquipIndex, Image> equipIndexMap = new Dictionary<LogicSer.EquipIndex, Image>();
    bool aw;
    /// <summary>
    /// Called from closeAll, not by Unity, which only calls a method named exactly Awake; the flag
    /// keeps the map from being built twice, since Dictionary.Add would throw on the repeated keys.
    /// </summary>
    void awake()
    {
        if (aw) return;
        aw = true;
        equipIndexMap.Add(LogicSer.EquipIndex.FashionWeapon, transform.Find<Image>("weapon_fashion"));
        equipIndexMap.Add(LogicSer.EquipIndex.FashionCloth, transform.Find<Image>("cloth_fashion"));
        equipIndexMap.Add(LogicSer.EquipIndex.SpecialRing0, transform.Find<Image>(LogicSer.EquipIndex.SpecialRing0.ToString()));
        equipIndexMap.Add(LogicSer.EquipIndex.SpecialRing1, transform.Find<Image>(LogicSer.EquipIndex.SpecialRing1.ToString()));
        equipIndexMap.Add(LogicSer.EquipIndex.SpecialRing2, transform.Find<Image>(LogicSer.EquipIndex.SpecialRing2.ToString()));
        equipIndexMap.Add(LogicSer.EquipIndex.SpecialRing3, transform.Find<Image>(LogicSer.EquipIndex.SpecialRing3.ToString()));
        equipIndexMap.Add(LogicSer.EquipIndex.SpecialRing4, transform.Find<Image>(LogicSer.EquipIndex.SpecialRing4.ToString()));
        closeAll();
    }

    void closeItemSlot()
    {
        foreach (var item in equipIndexMap)
        {
            item.Value.GetComponentInChildren<ItemSlot>(true)?.gameObject.SetActive(false);
            item.Value.transform.Find("Text").gameObject.SetActive(true);
        }
    }

    void closeAll()
    {
        awake();
        closeItemSlot();
    }
    /// <summary>
    /// Redraws from the current role data each time the page is shown; with no role data loaded,
    /// the slots keep whatever they showed before.
    /// </summary>
    void OnEnable()
    {
        var p = ServerData.GetRoleData();
        if (p == null) return;
        FlashEquip(p.Equip);
    }
    public void FlashEquip(IEnumerable<LogicSer.Equip> equip)
    {
        closeAll();

        foreach (var e in equip)
        {
            if (e.Item == null) continue;
            // Items whose id has no PlanTable.Item config are logged by item type and left as
            // placeholders.
            if (extendOfConfig.GetConfigById<PlanTable.Item>(e.Item.ItemId) == null)
            {
                Debug.LogError(e.Item.ItemType);
                continue;
            }
            if (equipIndexMap.TryGetValue(e.Index, out var css))
            {
                css.transform.Find("Text").gameObject.SetActive(false);
                var itemSlotT = css.GetComponentInChildren<ItemSlot>(true)?.transform;
                if (itemSlotT == null)
                {
                    itemSlotT = GameObject.Instantiate(ResourcesLoader.getItemSlotPrefab(), css.transform);
                    itemSlotT.name = "itemSlot";
                }

                var itemSlot = itemSlotT.GetComponent<ItemSlot>();
                itemSlot.SetSize();
                itemSlot.Show(e.Item);
                Utils.Btn(itemSlot.transform, () =>
                {
                    var cell = ItemShow.GetInstance().OpenDailog(new LogicSer.Item[] { e.Item });
                    cell.setWearing(true);
                    cell.AddBtnEvent(
                        () =>
                        {
                            LogicService.GetInstance().net.SendAndListen<LogicSer.ReqEquipItem, LogicSer.ResEquipItem>(
                            LogicSer.MsgId.EquipItem,
                            req =>
                            {
                                // The request carries Type 2 and the slot index, not an item id,
                                // in ItemUid; on reply the equip entry is removed from the cached
                                // role data and OnEnable redraws every slot.
                                req.Type = 2;
                                req.ItemUid = (int)e.Index;
                            }, res =>
                            {
                                ServerData.GetRoleData().Equip.Remove(e);
                                OnEnable();
                            }, true);
                        }
                        , "卸下");
                });
            }
        }
    }
}
