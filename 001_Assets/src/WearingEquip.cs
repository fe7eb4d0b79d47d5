/*
 * Shows the role's equipped items in twelve slot images keyed by EquipIndex and switches between
 * the role view and the attribute page. Each refresh resets every slot to its placeholder text,
 * then fills the slots that have an equipped item with a known config, reusing or creating an
 * ItemSlot under the slot image. Clicking a filled slot opens the item dialog with an unequip
 * button, whose reply removes the item from the role's Equip list and redraws.
 */
using System.Collections.Generic;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class WearingEquip : MonoBehaviour
{
    private Dictionary<EquipIndex, Image> equipIndexMap = new Dictionary<EquipIndex, Image>();

    /// <summary>
    /// Set once the slot map is built, so awake runs its body only once.
    /// </summary>
    private bool aw;

    /// <summary>
    /// Unity does not call this method on its own, as its name differs in case from Awake; closeAll
    /// calls it, so any refresh builds the map first. Without the aw guard a second run would
    /// throw, since Dictionary.Add rejects a key already present.
    /// </summary>
    void awake()
    {
        if (aw)
            return;
        aw = true;
        equipIndexMap.Add(EquipIndex.Weapon, transform.Find<Image>("weapon"));
        equipIndexMap.Add(EquipIndex.Cloth, transform.Find<Image>("cloth"));
        equipIndexMap.Add(EquipIndex.Het, transform.Find<Image>("helmat"));
        equipIndexMap.Add(EquipIndex.NeckLace, transform.Find<Image>("necklace"));
        equipIndexMap.Add(EquipIndex.Medal, transform.Find<Image>("medal"));
        equipIndexMap.Add(EquipIndex.HandOne, transform.Find<Image>("hand1"));
        equipIndexMap.Add(EquipIndex.HandTwo, transform.Find<Image>("hand2"));
        equipIndexMap.Add(EquipIndex.RingOne, transform.Find<Image>("ring1"));
        equipIndexMap.Add(EquipIndex.RingTwo, transform.Find<Image>("ring2"));
        equipIndexMap.Add(EquipIndex.Shoes, transform.Find<Image>("shoes"));
        equipIndexMap.Add(EquipIndex.Belt, transform.Find<Image>("blet"));
        equipIndexMap.Add(EquipIndex.Jewel, transform.Find<Image>("baoshi"));

        closeAll();
        var role = transform.Find("role").gameObject;
        GameObject attributePage = transform.Find("statePage").gameObject;

        transform.Find<Toggle>("btnGroup/btn1").onValueChanged.AddListener((val) => { role.SetActive(val); });
        transform.Find<Toggle>("btnGroup/btn2").onValueChanged.AddListener((val) => { attributePage.SetActive(val); });
    }

    void closeItemSlot()
    {
        foreach (var val in equipIndexMap.Values)
        {
            var a = (Component)val;
            a.GetComponentInChildren<ItemSlot>(true)?.gameObject.SetActive(false);
            a.transform.Find("Text")?.gameObject.SetActive(true);
        }
    }

    void closeAll()
    {
        awake();
        closeItemSlot();
    }

    void OnEnable()
    {
        AccountInfo info = ServerData.GetRoleData();
        if (info == null)
        {
            return;
        }

        FlashEquip(info.Equip);
    }

    public void FlashEquip(IEnumerable<Equip> equip)
    {
        closeAll();
        foreach (Equip equipmen in equip)
        {
            // Empty slots, items without config (logged) and indexes missing from the map are
            // skipped, leaving those slots as placeholders.
            if (equipmen.Item == null)
                continue;
            if (extendOfConfig.GetConfigById<PlanTable.Item>(equipmen.Item.ItemId) == null)
            {
                Debug.LogError(equipmen.Item.ItemType);
                continue;
            }

            if (equipIndexMap.TryGetValue(equipmen.Index, out var val))
            {
                val.transform.Find("Text").gameObject.SetActive(false);
                // Searching inactive children too finds the slot closeItemSlot hid, so an existing
                // ItemSlot is reused instead of creating another.
                var t1 = val.GetComponentInChildren<ItemSlot>(true)?.transform;
                if (t1 == null)
                {
                    t1 = UnityEngine.Object.Instantiate(ResourcesLoader.getItemSlotPrefab(), val.transform);
                    t1.name = "itemSlot";
                }

                var slot = t1.GetComponent<ItemSlot>();
                slot.Show(equipmen.Item).SetSize();
                slot.transform.Btn(() =>
                {
                    ItemShowCell showCell = ItemShow.GetInstance().OpenDailog(new[] { equipmen.Item });
                    showCell.setWearing(true);
                    showCell.AddBtnEvent(() =>
                    {
                        LogicService.GetInstance().net
                            .SendAndListen<ReqEquipItem, ResEquipItem>(MsgId.EquipItem,
                                req =>
                                {
                                    // The request carries Type 2 and the slot's EquipIndex, cast
                                    // to int, in ItemUid.
                                    req.Type = 2;
                                    req.ItemUid = (int) equipmen.Index;
                                },
                                (res) =>
                                {
                                    // The reply removes this exact Equip object from the role's
                                    // list, and OnEnable redraws all slots.
                                    ServerData.GetRoleData().Equip.Remove(equipmen);
                                    OnEnable();
                                }, true);
                    }, "卸下");
                });
            }
        }
    }
}
