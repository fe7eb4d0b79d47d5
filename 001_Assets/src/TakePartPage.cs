/*
 * Shows a dismantle window listing qualifying package items, highest ItemPoint first, each checked
 * by default. takeParts, rebuilt on every enable, holds the UUIDs of checked items and is edited
 * by each slot's click; the main button sends those UUIDs in TakePartEquipRefine after
 * confirmation. The reply applies the item changes, shows what was gained, redraws the package and
 * closes the window.
 */
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class TakePartPage : MonoBehaviour
{
    void Awake()
    {
        transform.Find("close").Btn(() => { gameObject.SetActive(false); });
    }

    void OnEnable()
    {
        Transform view = transform.Find("equipList/view/con");
        AccountInfo info = ServerData.GetRoleData();
        int index = 0;
        var takeParts = new Dictionary<long, bool>();
        view.CloseAllChild();
        foreach (Item item in info.Package.Items.OrderByDescending(c => c.ItemPoint()))
        {
            // Only non-fashion items with an ItemType value below 17 and at least 4 stars are
            // listed: a 5-star item of type 3 appears, a 3-star one does not.
            if ((int) item.ItemType >= 17 || item.Star < 4 ||
                item.ItemType == EquipType.ItemTypeFashionCloth ||
                item.ItemType == EquipType.ItemTypeFashionWeapon) continue;
            takeParts[item.ItemUUID] = true;
            view.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), child =>
            {
                var slot = child.GetComponent<ItemSlot>();
                slot.Show(item);
                // on is per slot and captured by the click handler, so each click flips only that
                // slot.
                var on = true;
                slot.SetCheck(on);
                child.Btn(() =>
                {
                    on = !on;
                    slot.SetCheck(on);
                    if (on)
                    {
                        takeParts[item.ItemUUID] = true;
                    }
                    else
                    {
                        if (takeParts.ContainsKey(item.ItemUUID))
                        {
                            takeParts.Remove(item.ItemUUID);
                        }
                    }
                });
            });
            index++;
        }

        transform.Find("btn").Btn(() =>
        {
            // Unchecking every item empties takeParts and blocks the request.
            if (takeParts.Count == 0)
            {
                ExtentOfTips.Fly("当前没有选择任何分解物品");
                return;
            }

            TipsManager.GetInstance().Confirm("是否确定拆解选中物品", () =>
            {
                SocketTcp net = LogicService.GetInstance().net;
                net.SendDataToServer<ReqTakePartEquipRefine>(MsgId.TakePartEquipRefine,
                    req => { req.ItemUid.AddRange(takeParts.Keys); }, false);
                net.RegistFunc<ResTakePartEquipRefine>(MsgId.TakePartEquipRefine,
                    res =>
                    {
                        ServerData.ReadItemChange(res.List);
                        TipsManager.GetInstance().ItemShowWindows(res.List, "分解获得", null, null);
                        UIManager.GetUI<RolePackage>(UIManager.UIType.RolePackage).Show();
                        gameObject.SetActive(false);
                    });
            }, null);
        });
    }
}
