/*
 * Draws one shop entry and handles buying it. Show parses the entry's ShopInfo string, shows the
 * goods in an ItemSlot, the currency name and the cost, and makes the entry clickable. A click
 * opens an item dialog with buttons that send BuyShopItem for this entry's Id with a count of 1, 5
 * or a number picked on CountPage. Responses are not handled here.
 */
using LogicSer;
using PlanTable;
using Item = LogicSer.Item;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ShopItem : MonoBehaviour {
	/// <summary>
	/// Set once load has cached the child lookups, so later Show calls skip them.
	/// </summary>
	private bool b;
	
	private Text priceImg;
	
	private Transform itemSlot;
	
	private Text priceCnt;
	
	private void load() {
		if (b) return;
		b = true;
		var trans = transform;
		{
			itemSlot = trans.Find("item");
			priceCnt = trans.Find<Text>("price");
			priceImg = trans.Find<Text>("good");
		}
	}
	
	public void Show(ShopData data) {
		load();
		// load runs before the null check, so the cached references exist even when null is
		// passed.
		if (data == null) return;
		// ShopInfo is "goods#second#currency#cost", e.g. "101#1#2#50"; parts 1 and 3 use int.Parse
		// and throw on non-numeric text, while parts 0 and 2 fall back to 0.
		var strArr = data.ShopInfo.Split('#');
		int.TryParse(strArr[0], out var goods);
		var price = int.Parse(strArr[1]);
		int.TryParse(strArr[2], out var priceType);
		var needCnt = int.Parse(strArr[3]);
		// An existing slot is reused; SetSize runs only when the slot is first created.
		if (itemSlot.childCount > 0) {
			itemSlot.GetChild(0).GetComponent<ItemSlot>().Show(goods, price);
		} else {
			var itemSlotCtl = Instantiate(ResourcesLoader.getItemSlotPrefab(), itemSlot).GetComponent<ItemSlot>();
			itemSlotCtl.SetSize();
			itemSlotCtl.Show(goods, price);
		}
		priceImg.text = priceType.ItemCnfName();
		priceCnt.text = needCnt + "";
		transform.Btn(() => {
			var cell = extendItemShowCell.OpenDialog(new Item() {
					ItemId = goods, Count = needCnt, ItemType = ItemShow.GetItemType(goods)
				});
			cell.AddBtnEvent(delegate {
				LogicService.GetInstance().net.SendAndListen<ReqBuyShopItem, ResBuyShopItem>(MsgId.BuyShopItem,
					req => {
						req.CnfId = data.Id;
						req.Count = 1;
					}, res => { }, true);
			}   , "买1个");
			cell.AddBtnEvent(delegate {
				LogicService.GetInstance().net.SendAndListen<ReqBuyShopItem, ResBuyShopItem>(MsgId.BuyShopItem,
					req => {
						req.CnfId = data.Id;
						req.Count = 5;
					}, res => { }, true);
			}   , "买5个");
			cell.AddBtnEvent(delegate {
				CountPage.OpenCountPage(num => {
						LogicService.GetInstance().net.SendAndListen<ReqBuyShopItem, ResBuyShopItem>(MsgId.BuyShopItem,
							req => {
								req.CnfId = data.Id;
								// The number picked on CountPage is cast to int and sent as the
								// purchase count.
								req.Count = (int)num;
							}, res => { }, true);
					}, 50, 2000);
			}, "买N个");
		});
	}
}
