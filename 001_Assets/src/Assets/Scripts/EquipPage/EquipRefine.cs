/*
 * Lets the player pick one equipped item and refine it through the server. Awake maps each equip
 * position to a named child holder, wires the button and draws the page. FlashPage fills or reuses
 * one ItemSlot per equipped item, and a click moves the check mark and stores that item in the
 * equip field. Strength sends that item's UUID, writes the returned star attribute and level back
 * into the same Item object, and redraws. The material cost shown comes from the global RefineNeed
 * config on every redraw.
 */
using LogicSer;
using PlanTable;
using Item = LogicSer.Item;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class EquipRefine : MonoBehaviour {
	/// <summary>
	/// Equip positions mapped to slot holders found by child name; equipment whose Index has no
	/// entry here is not drawn.
	/// </summary>
	private Dictionary<EquipIndex, Transform> equipIndexMap = new Dictionary<EquipIndex, Transform>();
	
	private Transform needItem;
	
	private Transform attributeContent;
	
	/// <summary>
	/// The currently selected equipped item; FlashPage compares it by reference to restore the
	/// check mark after a redraw.
	/// </summary>
	private Item equip;
	
	/// <summary>
	/// Slot that currently shows the check mark, kept so the next click can clear it.
	/// </summary>
	private ItemSlot lastSlot;
	
	private void Awake() {
		equipIndexMap.Add(LogicSer.EquipIndex.Weapon, transform.Find("weapon"));
		equipIndexMap.Add(LogicSer.EquipIndex.Cloth, transform.Find("cloth"));
		equipIndexMap.Add(LogicSer.EquipIndex.Belt, transform.Find("blet"));
		equipIndexMap.Add(LogicSer.EquipIndex.Shoes, transform.Find("shoes"));
		equipIndexMap.Add(LogicSer.EquipIndex.HandOne, transform.Find("hand1"));
		equipIndexMap.Add(LogicSer.EquipIndex.HandTwo, transform.Find("hand2"));
		equipIndexMap.Add(LogicSer.EquipIndex.RingOne, transform.Find("ring1"));
		equipIndexMap.Add(LogicSer.EquipIndex.RingTwo, transform.Find("ring2"));
		equipIndexMap.Add(LogicSer.EquipIndex.Medal, transform.Find("medal"));
		equipIndexMap.Add(LogicSer.EquipIndex.NeckLace, transform.Find("necklace"));
		equipIndexMap.Add(LogicSer.EquipIndex.Het, transform.Find("helmat"));
		needItem = transform.Find("needItem");
		attributeContent = transform.Find("attribute/Viewport/Content");
		transform.Find("strengthBtn").Btn(() => { Strength(); });
		FlashPage();
	}
	
	private void OnEnable() {
		lastSlot = null;
		FlashPage();
	}
	
	private void FlashPage() {
		foreach (var equip in ServerData.GetRoleData().Equip) {
			if (equipIndexMap.TryGetValue(equip.Index, out var pos)) {
				// Reuses the holder's first child as the slot when present, so repeated redraws do
				// not stack new prefabs.
				var itemSlot = pos.childCount > 0 ? pos.GetChild(0) : null;
				if (itemSlot == null)
					itemSlot = Instantiate(ResourcesLoader.getItemSlotPrefab(), pos);
				var com = itemSlot.GetComponent<ItemSlot>();
				com.Show(equip.Item); 
				// Reference comparison: the mark comes back only if the selected Item object is
				// still the one in the role's Equip list.
				if (equip.Item == this.equip)
					com.SetCheck(true);
				// The delegate captures this iteration's com and equip entry, so each slot selects
				// its own item.
				com.transform.Btn(delegate {
					if (lastSlot != null)
						lastSlot.SetCheck(false);
					lastSlot = com;
					this.equip = equip.Item;
					lastSlot.SetCheck(true);
				});
			}
		}
		LoadSlotNeed();
	}
	
	private void LoadSlotNeed() {
		// RefineNeed is read as "itemId#count", e.g. "1001#5" shows item 1001 with count 5; a part
		// that fails TryParse shows as 0.
		var array = PlanTable.ConfigManager.GetGlobalData().RefineNeed.Split('#');
		int.TryParse(array[0], out var itemType);
		int.TryParse(array[1], out var itemCnt);
		ItemSlot itemSlotCtl;
		if (needItem.childCount > 0)
			itemSlotCtl = needItem.GetChild(0).GetComponent<ItemSlot>();
		else
			itemSlotCtl = Instantiate(ResourcesLoader.getItemSlotPrefab(), needItem).GetComponent<ItemSlot>();
		itemSlotCtl.Show(itemType, itemCnt);
	}
	
	private void Strength() {
		// A UUID of 0 is treated the same as no selection.
		if (equip == null || equip.ItemUUID == 0) {
			ExtentOfTips.Fly("请先选择格子");
			return;
		}
		// Captures the selected item now, so the response updates the item that was sent even if
		// the selection changes meanwhile.
		var item = equip;
		LogicService.GetInstance().net.SendAndListen<ReqEquipRefine, ResEquipRefine>(LogicSer.MsgId.EquipRefine,
			req => {
				req.ItemUid = item.ItemUUID;
			}, res => {
				// Updates the local Item in place rather than reloading role data, then redraws so
				// the slot shows the new star level.
				item.AttributeSuper = res.StarAttribute;
				item.Star = res.CurLv;
				FlashPage();
			}, true);
	}
}
