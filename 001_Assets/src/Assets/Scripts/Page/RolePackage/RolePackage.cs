/*
 * Shows the character's inventory as a recycled grid and turns each slot into a button for
 * selling, using or equipping its item. Show fills a row callback for the EndlessScroll from the
 * current package data. The static packType, set by the two tab toggles, picks equipment or other
 * items, and each tab change rebuilds the grid. ItemPrefabEvent binds a slot's click to a detail
 * dialog whose buttons send UsedItem or EquipItem requests. On replies the slot redraws, or the
 * local equip and timer data change. A single live instance is kept in a static field so other
 * code can reach it.
 */
using System.Collections.Generic;
using System;
using LogicSer;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Mopsicus.InfiniteScroll;

/// <summary>
/// Unity component for the inventory page; Awake must run before Show because Show relies on
/// endlessScroll being found there.
/// </summary>
public class RolePackage: MonoBehaviour {

	/// <summary>
	/// Recycled scroll list where each row object holds oneCellCount item cells; rows are filled on
	/// demand through OnFill.
	/// </summary>
	EndlessScroll endlessScroll;
    /// <summary>
    /// Set in Awake to the most recent instance, so GetInstance returns null until the page has
    /// woken once.
    /// </summary>
    static RolePackage rolePackage;
    /// <summary>
    /// Being static, the selected tab survives the page being closed and reopened; 1 lists
    /// equipment, any other value lists non-equipment.
    /// </summary>
    static int packType = 1; //默认选中包裹开启，1
    /// <summary>
    /// Cells per grid row; Show and OnFill both divide and take the remainder by this, so it must
    /// match the number of children in each row object.
    /// </summary>
    static int oneCellCount = 8;

    // Use this for initialization
    void Awake() {
        // Registering here rather than in OnEnable makes GetInstance usable as soon as the object
        // has woken, even while it is hidden.
        rolePackage = this;
        // Opens the sell sub-page that sits under this page's transform.
        Utils.Btn(transform.Find("btnGroup/sellBtn"), () => {
            transform.Find("itemSellPage").gameObject.SetActive(true);
        });
        Transform toggleGroup = transform.Find("packKind");
        // Listeners act only when the toggle turns on, so the toggle being switched off in the
        // same group does not trigger a second rebuild.
        Utils.Find<Toggle>(toggleGroup, "equip").onValueChanged.AddListener((bool val) => {
            if (val) {
                packType = 1;
                Show();
            }
        });
        Utils.Find<Toggle>(toggleGroup, "item").onValueChanged.AddListener((bool val) => {
            if (val) {
                packType = 2;
                Show();
            }
        });

        // OnEnable calls Show, which needs this reference, so the find must happen here in Awake.
        endlessScroll = Utils.Find<EndlessScroll>(transform, "ItemContent");

        // Registers this page with UIManager under the RolePackage type; the meaning of the final
        // false flag lives in UIManager.
        UIManager.SetUI(gameObject, UIManager.UIType.RolePackage, false);

        Transform tmpTF = transform.Find("btnGroup/takePartBtn");
        // The unlock check is fetched once and returned as a delegate; the click handler calls it
        // on every press, so the lock state is checked at click time.
        var check_takePart = UIManager.GetInstance().CheckUnlockSystem(tmpTF, UIManager.SystemType.TakePart, false);
        Utils.Btn(transform.Find("btnGroup/takePartBtn"), () => {
            // When the take-part system is still locked, the click does nothing and the sub-page
            // stays closed.
            if (!check_takePart()) {
                return;
            }
            transform.Find("equipTakePartPage").gameObject.SetActive(true);
        });
    }

    private void OnEnable() {
        // Rebuilds every time the page becomes visible, so the grid reflects package changes made
        // while it was hidden.
        Show();
    }

    /// <summary>
    /// Gives other pages access to the live inventory page; this is null until Awake has run.
    /// </summary>
    public static RolePackage GetInstance() {
        return rolePackage;
    }

    /// <summary>
    /// Rebuilds the grid for the current tab. A fixed 300-cell area is laid out in rows, and cells
    /// past the filtered item count are emptied. The OnFill, OnHeight and OnPull delegates are
    /// replaced on each call, so the scroll always reads the newest sortList.
    /// </summary>
    public void Show() {
        AccountInfo role = ServerData.GetRoleData();
        List<Item> sortList = new List<Item>();
        // The predicate sorts each package item into the list for the active tab and always
        // returns true.
        ServerData.AllPackageItem(e => {
            if (packType == 1) { //装备
                if (e.IsEquip()) {
                    sortList.Add(e);
                }
            }
            else { //道具
                if (!e.IsEquip()) {
                    sortList.Add(e);
                }
            }
            return true;
        });
        // The grid size is fixed at 300 cells no matter how many items there are, so an empty bag
        // still shows a full grid of blank slots.
        int totalCnt = 300;
        int tmpTotal = sortList.Count;
        // Ceiling division into rows: 300 / 8 = 37 remainder 4, so totalCnt becomes 38 rows. From
        // here on totalCnt counts rows, not cells.
        totalCnt = (totalCnt % oneCellCount == 0) ? (totalCnt / oneCellCount) : (totalCnt / oneCellCount + 1);

        // Freezes the starting row count for OnFill's wrap-around, because OnPull later grows
        // totalCnt itself.
        int thisCount = totalCnt;
        // Called by the scroll to fill one row object; offset is the row number the scroll asks
        // for.
        endlessScroll.OnFill = (int offset, GameObject slotChild) => {
            // Row numbers past the initial count wrap back, e.g. with 38 rows offset 40 fills the
            // same cells as row 2, so pulled-in extra rows repeat earlier content.
            int newOffset = offset % thisCount;
            int minValue = (newOffset + 1) * oneCellCount;
            // Walks the item indices for this row, e.g. row 2 covers sortList indices 16 through
            // 23.
            for (int myIndex = (newOffset * oneCellCount); myIndex < minValue; myIndex++) {
                // The remainder maps the item index to the cell inside the row, so index 16 lands
                // in child 0 and index 23 in child 7.
                Transform child = slotChild.transform.GetChild(myIndex % oneCellCount);
                // Cells past the last filtered item are emptied instead of skipped, because a
                // reused row object may still show an item from its earlier position.
                if (myIndex >= tmpTotal) {
                    if (child.childCount > 0)
                        UtilsExtend.CloseAllChild(child);
                    continue;
                }

                // Reuses or creates an item slot prefab under the cell, then draws the item at
                // 80x80 and attaches its click behaviour.
                UtilsExtend.ReloadViewListWithOldChild(child, 0, ResourcesLoader.getItemSlotPrefab(), (Transform itemChild) => {
                    ItemSlot slot = itemChild.GetComponent<ItemSlot>();
                    Item p = sortList[myIndex];
                    slot.Show(p).SetSize(80, 80);
                    ItemPrefabEvent(slot, p);
                });
            }
        };

        //ui高度
        endlessScroll.OnHeight = (int itemIndex) => {
            // Every row has the same fixed height of 88 units.
            return 88;
        };

        // On a pull at either end, two more rows are appended, and the captured totalCnt keeps
        // growing with each pull.
        endlessScroll.OnPull = delegate (EndlessScroll.Direction dir) {
            totalCnt += 2;
            endlessScroll.ApplyDataTo(totalCnt, 2, dir);
        };

        //totalCnt个格子
        endlessScroll.InitData(totalCnt);
    }

    /// <summary>
    /// Binds a slot's click handler based on the item's kind. Equipment gets sell plus
    /// slot-specific equip buttons, and non-equipment with ItemType above 17 gets sell and possibly
    /// use buttons. Any other item is drawn but gets no click handler here.
    /// </summary>
    void ItemPrefabEvent(ItemSlot slot, Item p) {
        SocketTcp net = LogicService.GetInstance().net;
        // The equipment branch builds its dialog only when clicked, so the worn-equipment list and
        // lock states are read fresh each time.
        if (p.IsEquip()) {
            slot.Show(p);
            Utils.Btn(slot.transform, () => { // click
                PlanTable.Item item = PlanTable.ConfigManager.GetConfigById<PlanTable.Item>(p.ItemId);
                // The clicked item comes first, and items of the same type the character already
                // wears follow in slot order; this lets the dialog compare them. StdMode 38 items
                // skip this comparison.
                List<Item> itemList = new List<Item>() { p };
                //增加玩家可以穿戴的所有该类型装备
                if (item.StdMode != 38) {
                    foreach (Equip equip in ServerData.GetRoleData().Equip.ToList().OrderBy(x => x.Index)) {
                        if (equip.Item.ItemType == p.ItemType)
                            itemList.Add(equip.Item);
                    }
                }
                // Dialog buttons are added in order below, starting with sell for every equipment
                // item.
                ItemShowCell showPage = ItemShow.GetInstance().OpenDailog(itemList.ToArray());
                // Selling equipment always sends the whole stack (p.Count) with UseType 2. On
                // reply the slot is only redrawn from its local item data.
                showPage.AddBtnEvent(delegate () {
                    ExtentOfTips.Confirm("确定出售吗？", delegate () {
                        net.SendAndListen<ReqUsedItem, ResUsedItem>(LogicSer.MsgId.UsedItem, delegate (ReqUsedItem req) {
                            req.List.Add(new Item() { ItemUUID = p.ItemUUID, Count = p.Count });
                            req.UseType = 2;
                        }, delegate (ResUsedItem res) {
                            slot.Show(p);
                        });
                    });
                }, "出售");

                // Shared with the StdMode 38 ring handler, which writes the chosen slot offset
                // here before sending.
                int index = 0;
                if (p.ItemType == LogicSer.EquipType.ItemTypeRING) {
                    // StdMode 38 rings use the five extra slots whose EquipIndex values are 18
                    // through 22 instead of the two finger slots.
                    if (item.StdMode == 38) { // 38 应该用道具的ID来判断，这里更方便些
                        showPage.AddBtnEvent(delegate () {
                            if (!UIManager.GetInstance().CheckUnlockType(UIManager.SystemType.ShouShiHe)()) {
                                return;
                            }
                            // One flag per extra slot, where position i stands for EquipIndex 18 +
                            // i.
                            bool[] hasEquip = new bool[] { false, false, false, false, false};
                            // Holds IDs that may not be equipped again. If any ID in one of the
                            // three ranges 489–504, 505–520 or 521–536 is worn, the whole range is
                            // blocked, so only one item per range can be worn.
                            HashSet<int> equipedItemId = new HashSet<int>();
                            foreach (Equip n in ServerData.GetRoleData().Equip) {
                                if ((int)n.Index >= 18) {
                                    hasEquip[(int)n.Index - 18] = true;
                                    equipedItemId.Add(n.Item.ItemId);
                                    if (n.Item.ItemId >= 489 && n.Item.ItemId <= 504) {
                                        for (int i = 489; i <= 504; ++i) {
                                            if (!equipedItemId.Contains(i)) {
                                                equipedItemId.Add(i);
                                            }
                                        }
                                    }
                                    if (n.Item.ItemId >= 505 && n.Item.ItemId <= 520) {
                                        for (int i = 505; i <= 520; ++i) {
                                            if (!equipedItemId.Contains(i)) {
                                                equipedItemId.Add(i);
                                            }
                                        }
                                    }
                                    if (n.Item.ItemId >= 521 && n.Item.ItemId<= 536) {
                                        for (int i = 521; i <= 536; ++i) {
                                            if (!equipedItemId.Contains(i)) {
                                                equipedItemId.Add(i);
                                            }
                                        }
                                    }
                                }
                            }
                            // Keeps the highest free extra slot, e.g. with 18 and 19 filled the
                            // flags are [T,T,F,F,F], so index becomes 4 and the request targets
                            // slot 22.
                            index = -1;
                            for (int i = 0; i < hasEquip.Length; ++i) {
                                if (!hasEquip[i]) {
                                    index = i;
                                }
                            }
                            // Refuses with a tip when the item, or another item from its ID range,
                            // is already worn, or when all five extra slots are full.
                            if (equipedItemId.Contains(p.ItemId) || index == -1) {
                                ExtentOfTips.Fly("无法穿戴该物品");
                                return;
                            }
                            net.SendAndListen<ReqEquipItem, ResEquipItem>(LogicSer.MsgId.EquipItem, delegate (ReqEquipItem req) {
                                req.ItemUid = p.ItemUUID;
                                req.Type = 1;
                                // Turns the 0-based offset back into the real slot value, 18
                                // through 22.
                                req.Index = (EquipIndex)(index + 18);
                            }, delegate (ResEquipItem res) {
                                ServerData.SetEquip(res.CurWearing);
                                slot.Show(p);
                            });
                        }, "装备");
                    } else {
                        // Ordinary rings get two buttons, one for each finger slot, so the player
                        // picks which ring slot to replace.
                        showPage.AddBtnEvent(delegate () {
                            net.SendAndListen<ReqEquipItem, ResEquipItem>(LogicSer.MsgId.EquipItem, delegate (ReqEquipItem req) {
                                req.ItemUid = p.ItemUUID;
                                req.Type = 1;
                                req.Index = EquipIndex.RingOne;
                            }, delegate (ResEquipItem res) {
                                ServerData.SetEquip(res.CurWearing);
                                slot.Show(p);
                            });
                        }, "左指");
                        showPage.AddBtnEvent(delegate () {
                            net.SendAndListen<ReqEquipItem, ResEquipItem>(LogicSer.MsgId.EquipItem, delegate (ReqEquipItem req) {
                                req.ItemUid = p.ItemUUID;
                                req.Type = 1;
                                req.Index = EquipIndex.RingTwo;
                            }, delegate (ResEquipItem res) {
                                ServerData.SetEquip(res.CurWearing);
                                slot.Show(p);
                            });
                        }, "右指");
                    }
                } else if (p.ItemType == LogicSer.EquipType.ItemTypeHAND) {
                    // Hand items likewise offer left and right slots directly.
                    showPage.AddBtnEvent(delegate () {
                        net.SendAndListen<ReqEquipItem, ResEquipItem>(LogicSer.MsgId.EquipItem, delegate (ReqEquipItem req) {
                            req.ItemUid = p.ItemUUID;
                            req.Type = 1;
                            req.Index = EquipIndex.HandOne;
                        }, delegate (ResEquipItem res) {
                            ServerData.SetEquip(res.CurWearing);
                            slot.Show(p);
                        });
                    }, "左手");
                    showPage.AddBtnEvent(delegate () {
                        net.SendAndListen<ReqEquipItem, ResEquipItem>(LogicSer.MsgId.EquipItem, delegate (ReqEquipItem req) {
                            req.ItemUid = p.ItemUUID;
                            req.Type = 1;
                            req.Index = EquipIndex.HandTwo;
                        }, delegate (ResEquipItem res) {
                            ServerData.SetEquip(res.CurWearing);
                            slot.Show(p);
                        });
                    }, "右手");
                } else {
                    showPage.AddBtnEvent(delegate () {
                        // Every other equipment type goes into the first slot getItemWearingIndex
                        // returns, and an unmapped type shows a can't-equip tip instead of sending
                        // a request.
                        List<EquipIndex> wearingList = getItemWearingIndex(p);
                        if (wearingList.Count == 0) {
                            ExtentOfTips.Fly("无法穿戴该物品");
                            return;
                        }
                        net.SendAndListen<ReqEquipItem, ResEquipItem>(LogicSer.MsgId.EquipItem, delegate (ReqEquipItem req) {
                            req.ItemUid = p.ItemUUID;
                            req.Type = 1;
                            req.Index = wearingList[0];
                        }, delegate (ResEquipItem res) {
                            ServerData.SetEquip(res.CurWearing);
                            slot.Show(p);
                        });
                    }, "装备");
                }
            });
        }
        else if ((int)p.ItemType > 17) { // 显示使用按钮
            // Items with ItemType above 17 get a dialog built at click time, with buttons that
            // depend on their type.
            slot.Show(p);
            Utils.Btn(slot.transform, () => { // click
                ItemShowCell itemShowCell = ItemShow.GetInstance().OpenDailog(new Item[] { p });
                // Rubbish and drug items only get a sell button, and the slot stays visible after
                // selling.
                if (p.ItemType == EquipType.ItemTypeRUBBISH || p.ItemType == EquipType.ItemTypeDRUG) {
                    itemShowCell.AddBtnEvent(() => {
                        // The count page opens with the full stack as both arguments, and the
                        // chosen amount num is sent as the quantity to sell.
                        CountPage.OpenCountPage((long num) => { //回调广播监听
                            ExtentOfTips.Confirm("确定出售吗？",
                                () => {
                                    net.SendAndListen<ReqUsedItem, ResUsedItem>(LogicSer.MsgId.UsedItem, (ReqUsedItem req) => {
                                        req.List.Add(new Item() { ItemUUID = p.ItemUUID, Count = num });
                                        req.UseType = 2;
                                    },
                                    (ResUsedItem res) => {
                                        slot.Show(p);
                                    });
                            });
                        }, p.Count, p.Count);
                    }, "出售");
                }
                else {
                    itemShowCell.AddBtnEvent(() => {
                        CountPage.OpenCountPage((long num) => { //回调广播监听
                            ExtentOfTips.Confirm("确定出售吗？",
                                () => {
                                    net.SendAndListen<ReqUsedItem, ResUsedItem>(LogicSer.MsgId.UsedItem, (ReqUsedItem req) => {
                                        req.List.Add(new Item() { ItemUUID = p.ItemUUID, Count = num });
                                        req.UseType = 2;
                                    },
                                    (ResUsedItem res) => {
                                        // For other item types, a sale hides the slot object when
                                        // the reply arrives.
                                        slot.gameObject.SetActive(false);
                                    });
                                });
                        }, p.Count, p.Count);
                    }, "出售");

                    PlanTable.Item itemConfig = extendOfConfig.GetConfigById<PlanTable.Item>(p.ItemId);
                    itemShowCell.AddBtnEvent(() => {
                        // Item 1299 skips the count page and always uses exactly 100 per click.
                        if (p.ItemId== 1299) {
                            ExtentOfTips.Confirm("确定使用吗？", () => {
                                net.SendAndListen<ReqUsedItem, ResUsedItem>(LogicSer.MsgId.UsedItem, (ReqUsedItem req) => {
                                    req.List.Add(new Item() { ItemUUID = p.ItemUUID, Count = 100 });
                                    req.UseType = 1;
                                },
                                (ResUsedItem res) => {
                                    UseItemFlash(p, 100);
                                    slot.Show(p);
                                });
                            });
                        } else {
                            CountPage.OpenCountPage((long num) => { //回调广播监听
                                ExtentOfTips.Confirm("确定使用吗？",
                                    () => {
                                        net.SendAndListen<ReqUsedItem, ResUsedItem>(LogicSer.MsgId.UsedItem, (ReqUsedItem req) => {
                                            req.List.Add(new Item() { ItemUUID = p.ItemUUID, Count = num });
                                            req.UseType = 1;
                                        },
                                        (ResUsedItem res) => {
                                            UseItemFlash(p, num);
                                            slot.Show(p);
                                        });
                                    });
                            }, p.Count > 1000 ? 1000 : p.Count, p.Count > 1000 ? 1000 : p.Count);
                        }
                    }, "使用");
                }
            });
            // Applied only to slots in this non-equipment branch, after the click handler has been
            // attached.
            UtilsExtend.EventCancel(slot.transform);
        }
    }

    /// <summary>
    /// Maps an equipment type to the slot or slots it can occupy; hands and rings give two, and any
    /// type not listed gives an empty list. Several types share a slot: both cloth types use Cloth,
    /// HorseMedal uses Medal and RecoverRock uses Jewel.
    /// </summary>
    public List<LogicSer.EquipIndex> getItemWearingIndex(Item item) {
        List<LogicSer.EquipIndex> equipIndex = new List<EquipIndex>();
        // Callers use only the first entry, except the ring and hand branches in ItemPrefabEvent,
        // which choose their slots themselves.
        switch (item.ItemType) {
            case LogicSer.EquipType.ItemTypeCLOTHMAN:
                equipIndex.Add(EquipIndex.Cloth);
                break;
            case LogicSer.EquipType.ItemTypeCLOTHWOMAN:
                equipIndex.Add(EquipIndex.Cloth);
                break;
            case LogicSer.EquipType.ItemTypeWEAPON:
                equipIndex.Add(EquipIndex.Weapon);
                break;
            case LogicSer.EquipType.ItemTypeHET:
                equipIndex.Add(EquipIndex.Het);
                break;
            case LogicSer.EquipType.ItemTypeHAND:
                equipIndex.Add(EquipIndex.HandOne);
                equipIndex.Add(EquipIndex.HandTwo);
                break;
            case LogicSer.EquipType.ItemTypeRING:
                equipIndex.Add(EquipIndex.RingOne);
                equipIndex.Add(EquipIndex.RingTwo);
                break;
            case LogicSer.EquipType.ItemTypeNECKLACE:
                equipIndex.Add(EquipIndex.NeckLace);
                break;
            case LogicSer.EquipType.ItemTypeMEDAL:
                equipIndex.Add(EquipIndex.Medal);
                break;
            case LogicSer.EquipType.ItemTypeBELT:
                equipIndex.Add(EquipIndex.Belt);
                break;
            case LogicSer.EquipType.ItemTypeSHOES:
                equipIndex.Add(EquipIndex.Shoes);
                break;
            case LogicSer.EquipType.ItemTypeJEWEL:
                equipIndex.Add(EquipIndex.Jewel);
                break;
            case LogicSer.EquipType.ItemTypeSHIELD:
                equipIndex.Add(EquipIndex.Shield);
                break;
            case LogicSer.EquipType.ItemTypeMASK:
                equipIndex.Add(EquipIndex.Mask);
                break;
            case LogicSer.EquipType.ItemTypeHorseMedal:
                equipIndex.Add(EquipIndex.Medal);
                break;
            case LogicSer.EquipType.ItemTypeDrum:
                equipIndex.Add(EquipIndex.Drum);
                break;
            case LogicSer.EquipType.ItemTypeRecoverRock:
                equipIndex.Add(EquipIndex.Jewel);
                break;
			case LogicSer.EquipType.ItemTypeFashionCloth:
                equipIndex.Add(EquipIndex.FashionCloth);
                break;
			case LogicSer.EquipType.ItemTypeFashionWeapon:
                equipIndex.Add(EquipIndex.FashionWeapon);
                break;
        }
        // Never returns null, so callers can safely test Count.
        return equipIndex;

    }

    //道具效果图
    void UseItemFlash(Item thisItem, long useCnt = 1) {
        // Only scroll items change local state here; any other type, or a scroll with no config
        // entry, is ignored. Only the cached role data changes, not the server.
        if (thisItem.ItemType == EquipType.ItemTypeSCROLL) {
            PlanTable.Item curItem = extendOfConfig.GetConfigById<PlanTable.Item>(thisItem.ItemId);
            if (curItem != null) {
                AccountInfo role = ServerData.GetRoleData();
                // Shape is read as a '#' separated record whose first field picks the effect: "1"
                // means exp multiplier and days, and "2" means monthly card.
                string[] infos = curItem.Shape.Split('#');
                switch (infos[0]) {
                    case "1": //Exp
                        int exp, day;
                        int.TryParse(infos[1], out exp);
                        int.TryParse(infos[2], out day);

                        // LeftDoubleTime is an end time in seconds; when it has already passed,
                        // new time starts counting from now instead of adding onto an expired
                        // moment.
                        if (role.LeftDoubleTime < UtilsExtend.CurTimeOfSeconds()) {
                            role.LeftDoubleTime = UtilsExtend.CurTimeOfSeconds(); //重置起始时间
                        }
                        // A different multiplier throws away the remaining time and starts fresh;
                        // the same multiplier stacks. For example, day 1 used 3 times adds 3 ×
                        // OneDaySec either way. Fields that fail to parse become 0.
                        if (exp != role.ExpRateNum) {   //非同种经验道具，重置
                            role.LeftDoubleTime = UtilsExtend.CurTimeOfSeconds();
                            role.LeftDoubleTime += day * Utils.OneDaySec * useCnt;
                        }
                        else {
                            role.LeftDoubleTime += day * Utils.OneDaySec * useCnt;
                        }
                        role.ExpRateNum = exp;
                        break;
                    case "2": //VIP
                        // Same expired-time reset for the monthly card end time.
                        if (role.MonthCardSecLeft < UtilsExtend.CurTimeOfSeconds()) {
                            role.MonthCardSecLeft = UtilsExtend.CurTimeOfSeconds(); //重置起始时间
                        }

                        // Each use adds 30 days, so using 2 at once extends the card by 60 days.
                        role.MonthCardSecLeft += Utils.OneDaySec * 30 * useCnt; //30天
                        role.MonthCardUser = true;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Floating copy of the dragged item image. It is shared by all slots on this page because only
    /// one drag happens at a time.
    /// </summary>
    Transform imgObj;
    /// <summary>
    /// Last slot item the pointer entered or left. EndDrag compares it with the dragged item to
    /// decide whether to combine.
    /// </summary>
    Item combineLastItem;

    /// <summary>
    /// Adds drag-to-combine events to a slot: while dragging, a copy of the item image follows the
    /// pointer, and on release the item is compared with the one under the pointer.
    /// </summary>
    void itemEvent(ItemSlot slot, Item item) {
        Transform itemImg = slot.transform.Find("itemMask/item");
        Vector3 originPos = itemImg.localPosition;
        // The copy is made on the first drag event and then moved on each one; it is made
        // non-maskable and ignores raycasts so it can leave the scroll mask without blocking the
        // pointer-enter events on other slots.
        UtilsExtend.OnEvent(slot.transform, EventTriggerType.Drag, (BaseEventData _) => {
            if (imgObj == null) {
                imgObj = Instantiate(itemImg, this.transform);
                Image img = imgObj.GetComponent<Image>();
                img.maskable = false;
                img.raycastTarget = false;
                img.SetNativeSize();
            } 
            imgObj.localPosition = UtilsExtend.CurClickPosition(transform);
        }); 
        // The floating image is always destroyed on release, before any combine check runs.
        UtilsExtend.OnEvent(slot.transform, EventTriggerType.EndDrag, (BaseEventData _) => {
            if (imgObj != null) {
                GameObject.Destroy(imgObj.gameObject);
                imgObj = null;
            }
            // Checks only when the pointer last rested on another slot; dropping on an item with a
            // different ID shows a "cannot combine different equipment" tip.
            if (combineLastItem != null && combineLastItem != item) {
                if (combineLastItem.ItemId != item.ItemId) {
                    ExtentOfTips.Fly("不同类装备无法合成");
                    return;
                }
                return;
            }
        });
        // Both entering and leaving a slot record that slot's item, so after leaving the value
        // stays on the last slot touched.
        UtilsExtend.OnEvent(slot.transform, EventTriggerType.PointerEnter, (BaseEventData _) => {
            combineLastItem = item;
        });
        UtilsExtend.OnEvent(slot.transform, EventTriggerType.PointerExit, (BaseEventData _) => {
            combineLastItem = item;
        });
    }
}
