/*
 * Runs the player-to-player trade panel, which has four tabs: items in the bag that can be put up
 * for sale, the shop list of all offers, the player's own live offers, and the player's trade
 * history. Each tab clears and refills the shared itemContent list, reusing rows through
 * UtilsExtend.ReloadViewListWithOldChild. The star dropdown, the type dropdown and the search
 * field update shared filter fields and then call lastFunction. Only the bag tab and the
 * all-offers tab set lastFunction, so only those two refresh when a filter changes. The all-offers
 * list is cached in shopList and built by a coroutine, so a refresh re-filters the cache without
 * another request.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using LogicSer;
using System.Linq;
using UnityEngine.Events;

public class Trade : MonoBehaviour
{
    /// <summary>
    /// Lowest star count an item needs to be listed; the ddnStar dropdown sets it to 4 or 5.
    /// </summary>
    int starLimit = 4;
    Transform itemContent;
    /// <summary>
    /// Text from the idSearch field; an item is listed only if its configured Name contains it.
    /// </summary>
    string itemName = "";
    SocketTcp net;
    /// <summary>
    /// Type filter chosen in ddnType; it is compared against item.ItemType using
    /// EquipType.ItemTypeSHIELD as the dividing line.
    /// </summary>
    TradeType tradeType = TradeType.All;
    void Awake()
    {
        starLimit = 4;
        net = LogicService.GetInstance().net;
        itemContent = transform.Find("ScrollView/Viewport/Content");
        Transform btns = transform.Find("Btns");
        // Opening the bag tab loads the bag and makes it the refresh target for later filter
        // changes.
        Utils.Find<Toggle>(btns, "putOnTag").onValueChanged.AddListener((bool val) =>
        {
            if (val)
            {
                LoadMyPackage();
                lastFunction = LoadMyPackage;
            }
        });
        // The history tab clears lastFunction, so the filters do not reload it.
        Utils.Find<Toggle>(btns, "mySellTag").onValueChanged.AddListener((bool val) =>
        {
            if (val)
            {
                LoadHistory();
                lastFunction = null;
            }
        });
        Utils.Find<Toggle>(btns, "allSellListTag").onValueChanged.AddListener((bool val) =>
        {
            if (val)
            {
                // The request always asks for TradeType.All; type, star and name filtering happen
                // on the client in LoadAllSellingList.
                net.SendAndListen<ReqShowShopItemList, ResShowShopItemList>(MsgId.ShowShopItemList, (ReqShowShopItemList req) =>
                {
                    req.Tp = TradeType.All;
                }, (ResShowShopItemList res) =>
                {
                    // The response is cached so that later filter changes can rebuild the list
                    // from it without a new request.
                    shopList = res;
                    thread = UIManager.GetInstance().StartCoroutine(LoadAllSellingList());
                }, true);
                // A refresh stops any build that is still running before it starts a new one, so
                // two coroutines never fill itemContent at the same time.
                lastFunction = () =>
               {
                   if (thread != null)
                   {
                       UIManager.GetInstance().StopCoroutine(thread);
                   }
                   thread = UIManager.GetInstance().StartCoroutine(LoadAllSellingList());
               };
            }
            else
            {
                // Leaving the tab stops a build that has not finished.
                if (thread != null)
                {
                    UIManager.GetInstance().StopCoroutine(thread);
                    thread = null;
                }
            }
        });
        Utils.Find<Toggle>(btns, "mySellingTag").onValueChanged.AddListener((bool val) =>
        {
            if (val)
            {
                LoadMySellList();
                lastFunction = null;
            }
        });
        // The bag tab is the default view and the default refresh target.
        lastFunction = LoadMyPackage;
        LoadMyPackage();

        //category change
        Utils.Find<Dropdown>(transform, "ddnStar").onValueChanged.AddListener((int val) =>
        {
            // Options 0 and 1 both give 4 and option 2 gives 5; any other index keeps the current
            // limit. The current tab then reloads through lastFunction.
            switch (val)
            {
                case 0:
                    starLimit = 4;
                    break;
                case 1:
                    starLimit = 4;
                    break;
                case 2:
                    starLimit = 5;
                    break;
            }
            lastFunction?.Invoke();
        });
        Utils.Find<Dropdown>(transform, "ddnType").onValueChanged.AddListener((int val) =>
        {
            // Maps the dropdown index to a TradeType; any other index keeps the current value.
            switch (val)
            {
                case 0:
                    tradeType = TradeType.All;
                    break;
                case 1:
                    tradeType = TradeType.Equip;
                    break;
                case 2:
                    tradeType = TradeType.Book;
                    break;
            }
            lastFunction?.Invoke();
        });
        // Fires on every edit, so the active tab re-filters after each keystroke.
        Utils.Find<InputField>(transform, "idSearch").onValueChanged.AddListener((string str) =>
        {
            itemName = str;
            lastFunction?.Invoke();
        });
        // Tapping the sell page background closes it without calling the put-on callback.
        Utils.Btn(transform.Find("sellPage/bg"), () =>
        {
            transform.Find("sellPage").gameObject.SetActive(false);
        });
    }

    /// <summary>
    /// 刷新出售清单 缓存是为了搜索方便
    /// </summary>
    ResShowShopItemList shopList;
    /// <summary>
    /// 出售清单协程
    /// </summary>
    Coroutine thread;

    /// <summary>
    /// Reload action for the active tab; it is null on the history and own-offers tabs.
    /// </summary>
    UnityAction lastFunction;
    /// <summary>
    /// Coroutine that rebuilds the all-offers rows from the cached shopList, so shopList must
    /// already be set. It is started by UIManager rather than by this component, which is why
    /// thread is kept so the build can be stopped.
    /// </summary>
    IEnumerator LoadAllSellingList()
    {
        bool close = false;
        UtilsExtend.CloseAllChild(itemContent);
        int index = 0;
        for (int i = 0, cnt = shopList.List.Count; i < cnt; i++)
        {
            SellBean bean = shopList.List[i];
            Item item = bean.Good;
            // Type filter: an ItemType up to ItemTypeSHIELD counts as Equip and anything above
            // counts as Book; All lets every item through.
            if (tradeType == TradeType.All
                || (item.ItemType <= EquipType.ItemTypeSHIELD && tradeType == TradeType.Equip)
                || (item.ItemType > EquipType.ItemTypeSHIELD && tradeType == TradeType.Book))
            {
                // Here the star limit applies only to items that Extend.IsEquip accepts, while
                // LoadMyPackage applies it to every item.
                if (Extend.IsEquip(item) && item.Star < starLimit)
                {
                    continue;
                }
                var config = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                // Offers whose item has no config entry, or whose name does not contain itemName,
                // are skipped.
                if (config == null || !config.Name.Contains(itemName))
                {
                    continue;
                }
                close = true;
                index = UtilsExtend.ReloadViewListWithOldChild(itemContent, index, (child) =>
                {

                    Transform itemSlot = child.Find("itemSlot");
                    ItemSlot slot;
                    // A reused row keeps its ItemSlot child, so a new slot is instantiated only
                    // when the row has none.
                    if (itemSlot.childCount > 0)
                    {
                        slot = itemSlot.GetChild(0).GetComponent<ItemSlot>();
                    }
                    else
                    {
                        slot = Instantiate(ResourcesLoader.getItemSlotPrefab(), itemSlot).GetComponent<ItemSlot>();
                    }
                    slot.Show(item).ClickEventOpenDialog();
                    Text price = Utils.Find<Text>(child, "price");
                    price.text = string.Format("积分 :{0}", bean.Price.Count);
                    price.gameObject.SetActive(true);
                    Transform btn = child.Find("btn");
                    Utils.Find<Text>(btn, "Text").text = "购买";
                    btn.gameObject.SetActive(true);
                    Utils.Btn(btn, () =>
                    {
                        ExtentOfTips.Confirm("是否购买该道具", () =>
                        {
                            // After confirmation, buys the offer by its SellUid. On reply, only
                            // this row is hidden; the cached shopList is not changed.
                            net.SendAndListen<ReqShopBuyItemFromShop, ReqShopBuyItemFromShop>(
                                MsgId.ShopBuyItemFromShop, (ReqShopBuyItemFromShop req) =>
                                {
                                    req.SellUid = bean.Id;
                                }, (_) =>
                                {
                                    ExtentOfTips.Fly("购买成功");
                                    child.gameObject.SetActive(false);
                                }, true);
                        });
                    });
                });
                // The coroutine yields a frame whenever the returned row index is a multiple of
                // 10, so long lists are spread over several frames.
                if (index % 10 == 0)
                {
                    yield return null;
                }
            }
        }
        // If no offer passed the filters, itemContent is cleared again.
        if (!close)
        {
            UtilsExtend.CloseAllChild(itemContent);
        }
        // Clearing the handle lets later refresh and tab-off checks skip StopCoroutine for a build
        // that has already finished.
        thread = null;
    }
    /// <summary>
    /// Requests the player's live offers and lists each one with a withdraw button. No type, star
    /// or name filter is applied; only offers without a config entry are skipped.
    /// </summary>
    void LoadMySellList()
    {
        net.SendAndListen<ReqShowSelfSellItem, ResShowSelfSellItem>(MsgId.ShowSelfSellItem, (ResShowSelfSellItem res) =>
        {
            bool close = false;
            UtilsExtend.CloseAllChild(itemContent);
            int index = 0;
            res.List.Each((SellBean bean) =>
            {
                Item item = bean.Good;
                var config = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                if (config == null)
                {
                    return true;
                }
                close = true;
                index = UtilsExtend.ReloadViewListWithOldChild(itemContent, index, (child) =>
                {
                    Transform itemSlot = child.Find("itemSlot");
                    ItemSlot slot;
                    if (itemSlot.childCount > 0)
                    {
                        slot = itemSlot.GetChild(0).GetComponent<ItemSlot>();
                    }
                    else
                    {
                        slot = Instantiate(ResourcesLoader.getItemSlotPrefab(), itemSlot).GetComponent<ItemSlot>();
                    }
                    slot.Show(item).ClickEventOpenDialog();
                    Text price = Utils.Find<Text>(child, "price");
                    price.text = string.Format("积分 :{0}", bean.Price.Count);
                    price.gameObject.SetActive(true);
                    Transform btn = child.Find("btn");
                    Utils.Find<Text>(btn, "Text").text = "下架";
                    btn.gameObject.SetActive(true);
                    Utils.Btn(btn, () =>
                    {
                        ExtentOfTips.Confirm("撤回后无法再次上架是否确定？", () =>
                        {
                            // After confirmation, sends this offer's id as the only entry in Uid
                            // and hides the row on reply without reloading the list.
                            net.SendAndListen<ReqShopGetBackItemInSell, ResShopGetBackItemInSell>(
                                MsgId.ShopGetBackItemInSell, (ReqShopGetBackItemInSell req) =>
                                {
                                    req.Uid.Add(bean.Id);
                                }, (_) =>
                                {
                                    ExtentOfTips.Fly("已取回");
                                    child.gameObject.SetActive(false);
                                }, true);
                        });
                    });
                });
                return true;
            });
            if (!close)
            {
                UtilsExtend.CloseAllChild(itemContent);
            }
        }, true);
    }
    /// <summary>
    /// Requests the player's trade history and shows it read-only, hiding each row's button.
    /// Entries without config, or whose config has Shop false, are left out. No filters apply here.
    /// </summary>
    void LoadHistory()
    {
        net.SendAndListen<ReqShopShowSelfHistory, ResShopShowSelfHistory>(MsgId.ShopShowSelfHistory, (ResShopShowSelfHistory res) =>
        {
            bool close = false;
            UtilsExtend.CloseAllChild(itemContent);
            int index = 0;
            foreach (var bean in res.List)
            {
                Item item = bean.Good;
                var config = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                if (config == null || config.Shop == false)
                {
                    continue;
                }
                close = true;
                index = UtilsExtend.ReloadViewListWithOldChild(itemContent, index, (child) =>
                {
                    Transform itemSlot = child.Find("itemSlot");
                    ItemSlot slot;
                    if (itemSlot.childCount > 0)
                    {
                        slot = itemSlot.GetChild(0).GetComponent<ItemSlot>();
                    }
                    else
                    {
                        slot = Instantiate(ResourcesLoader.getItemSlotPrefab(), itemSlot).GetComponent<ItemSlot>();
                    }
                    slot.Show(item).ClickEventOpenDialog();
                    Text price = Utils.Find<Text>(child, "price");
                    price.text = string.Format("积分 :{0}", bean.Price.Count);
                    price.gameObject.SetActive(true);
                    Transform btn = child.Find("btn");
                    btn.gameObject.SetActive(false);
                });
            }
            if (!close)
            {
                UtilsExtend.CloseAllChild(itemContent);
            }
        }, true);
    }
    /// <summary>
    /// Rebuilds the list from the bag through ServerData.AllPackageItem, applying the ShopTime,
    /// type, star, config, Shop and name filters in that order. Each remaining item gets a put-on
    /// button that opens the sell page.
    /// </summary>
    void LoadMyPackage()
    {
        bool close = false;
        UtilsExtend.CloseAllChild(itemContent);
        int index = 0;
        ServerData.AllPackageItem((Item item) =>
        {
            // Items with a positive ShopTime are left out of the sellable list.
            if (item.ShopTime > 0)
            {
                return true;
            }
            // Reverse form of the type filter in LoadAllSellingList: with Book selected, items up
            // to SHIELD are dropped, and with Equip selected, items above SHIELD are dropped.
            if (tradeType != TradeType.All)
            {
                if ((item.ItemType > EquipType.ItemTypeSHIELD && tradeType != TradeType.Book)
                    || (item.ItemType <= EquipType.ItemTypeSHIELD && tradeType != TradeType.Equip))
                {
                    return true;
                }
            }
            // The star limit applies to every bag item, not only to equipment.
            if (item.Star < starLimit)
            {
                return true;
            }
            var itemCnf = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
            if (itemCnf == null || itemCnf.Shop == false || !itemCnf.Name.Contains(itemName))
            {
                return true;
            }
            close = true;
            index = UtilsExtend.ReloadViewListWithOldChild(itemContent, index, (child) =>
            {
                Transform itemSlot = child.Find("itemSlot");
                ItemSlot slot;
                if (itemSlot.childCount > 0)
                {
                    slot = itemSlot.GetChild(0).GetComponent<ItemSlot>();
                }
                else
                {
                    slot = Instantiate(ResourcesLoader.getItemSlotPrefab(), itemSlot).GetComponent<ItemSlot>();
                }
                slot.Show(item).ClickEventOpenDialog();
                child.Find("price").gameObject.SetActive(false);
                Utils.Find<Text>(child, "btn/Text").text = "上架";
                Transform btn = child.Find("btn");
                btn.gameObject.SetActive(true);
                Utils.Btn(btn, () =>
                {
                    ShowPutOnItem(item, itemCnf, (int count, int price) =>
                    {
                        // Checks run after the sell page closes. For example, with 3 owned, a
                        // count of 5 or 0 is rejected. A price of 99 is rejected even if it is
                        // above the item's ShopMinPrice.
                        if (count > item.Count || count <= 0)
                        {
                            ExtentOfTips.Fly("物品数量不正确");
                            return;
                        }
                        if (price < 100)
                        {
                            ExtentOfTips.Fly("积分不低于100");
                            return;
                        }
                        // The entered price is sent as NeedDiamond together with the item's UUID
                        // and the count. On success, only this row is hidden.
                        net.SendAndListen<ReqShopPutItemToSell, ResShopPutItemToSell>(MsgId.ShopPutItemToSell, (ReqShopPutItemToSell req) =>
                        {
                            req.ItemUid = item.ItemUUID;
                            req.Count = count;
                            req.NeedDiamond = price;
                        }, (ResShopPutItemToSell res) =>
                        {
                            ExtentOfTips.Fly("成功");
                            child.gameObject.SetActive(false);
                        }, true);
                    });
                });
            });
            return true;
        });
        if (!close)
        {
            UtilsExtend.CloseAllChild(itemContent);
        }
    }
    /// <summary>
    /// Opens the sell page for one bag item, preset to a price of 100. When the page's button is
    /// pressed, the entered count and price go to action and the page closes.
    /// </summary>
    void ShowPutOnItem(Item item, PlanTable.Item itemCnf, UnityAction<int, int> action)
    {
        transform.Find("sellPage").gameObject.SetActive(true);
        Transform page = transform.Find("sellPage/page");
        Utils.Find<Text>(page, "Name").text = itemCnf.Name;
        InputField input = Utils.Find<InputField>(page, "count");
        InputField price = Utils.Find<InputField>(page, "price");
        price.text = "100";
        // The same price field is reused for every item, so old listeners tied to an earlier
        // item's config are removed first.
        price.onEndEdit.RemoveAllListeners();
        price.onEndEdit.AddListener((string str) =>
        {
            if (int.TryParse(str, out var val))
            {
                // When editing ends, a price below the item's ShopMinPrice, or text that does not
                // parse, is replaced by ShopMinPrice.
                if (val < itemCnf.ShopMinPrice)
                {
                    price.text = itemCnf.ShopMinPrice.ToString();
                }
            }
            else
            {
                price.text = itemCnf.ShopMinPrice.ToString();
            }
        });
        // Shows the owned quantity as a hint inside the count field.
        Utils.Find<Text>(input.transform, "Count").text = item.Count.ToString();
        Utils.Btn(page.Find("btn"), () =>
        {
            // Text that does not parse gives 0, so an empty count is then rejected by the caller's
            // count check.
            int.TryParse(input.text, out var count);
            int.TryParse(price.text, out var p);
            action?.Invoke(count, p);
            transform.Find("sellPage").gameObject.SetActive(false);
        });
    }
}
