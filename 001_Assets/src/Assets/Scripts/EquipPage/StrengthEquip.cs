/*
 * Shows the strengthen level of each equipment position (the slot, not the item in it) and raises
 * the selected position's level through the server. Awake maps eleven positions to named child
 * holders and wires the button. FlashPage writes a "+level" label per holder from the role's
 * SlotList and makes each holder select itself and redraw. LoadSlotNeed highlights the selection,
 * shows the cost from the next level's config row and the bonus from the current level's row.
 * Strength sends the selected index and writes the returned level into SlotList before redrawing.
 */
using LogicSer;
using PlanTable;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.UI;

public class StrengthEquip : MonoBehaviour {
	private Dictionary<EquipIndex, Transform> equipIndexMap = new Dictionary<EquipIndex, Transform>();
	
	private Transform needItem;
	
	private Transform attributeContent;
	
	private Text needGold;
	
	private Text percentAttribute;
	
	/// <summary>
	/// Selected position; the default 0 means nothing is selected, which Strength checks.
	/// </summary>
	private EquipIndex curIndex;
	
	/// <summary>
	/// Highlighted holder, set back to white before the next one is highlighted.
	/// </summary>
	private Transform lastSlot;
	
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
		percentAttribute = transform.Find<Text>("attribute/percentAttribute");
		needGold = transform.Find<Text>("itemDesc");
		transform.Find("strengthBtn").Btn(() => { Strength(); });
		FlashPage();
	}
	
	private void FlashPage() {
		var account = ServerData.GetRoleData();
		foreach (var pair in equipIndexMap) {
			var level = pair.Value.Find<Text>("level");
			// Defaults to +0 so positions with no SlotList entry show level zero.
			level.text = "+0";
			foreach (var slot in account.SlotList) {
				if (slot.Index == pair.Key) {
					level.text = $"+{slot.StrengthLevel}";
					break;
				}
			}
			// Each holder's delegate captures its own pair, so a click selects that position and
			// redraws the whole page.
			pair.Value.Btn(delegate {
					curIndex = pair.Key;
					FlashPage();
				});
		}
		// Clears the bonus view first; LoadSlotNeed refills it only when the selected level is
		// above zero.
		attributeContent.CloseAllChild();
		percentAttribute.text = "";
		LoadSlotNeed();
	}
	
	private void LoadSlotNeed() {
		if (lastSlot != null)
			lastSlot.GetComponent<Image>().color = Color.white;
		// With no holder for curIndex, TryGetValue sets lastSlot to null and nothing else is
		// drawn; the old highlight is already cleared.
		if (!equipIndexMap.TryGetValue(curIndex, out lastSlot)) return;
		lastSlot.GetComponent<Image>().color = Color.yellow;
		var account = ServerData.GetRoleData();
		LogicSer.EquipSlotStrength slotData = null;
		foreach (var slot in account.SlotList) {
			if (slot.Index == curIndex) {
				slotData = slot;
				break;
			}
		}
		// Adds a level-0 entry for a position not yet in SlotList, so the response loop in
		// Strength finds it when this position is first strengthened.
		if (slotData == null) {
			slotData = new LogicSer.EquipSlotStrength() {
				Index = curIndex
			};
			account.SlotList.Add(slotData);
		}
		// Config rows are keyed by level and the next level's row holds the cost; with no such row
		// the gold text is emptied and the needItem slot keeps its previous content.
		var config = extendOfConfig.GetConfigById<PlanTable.EquipSlotStrength>(slotData.StrengthLevel + 1);
		if (config != null) {
			var array = config.Item.Split('#');
			int.TryParse(array[0], out var itemType);
			int.TryParse(array[1], out var itemCnt);
			ItemSlot itemSlotCtl;
			if (needItem.childCount > 0)
				itemSlotCtl = needItem.GetChild(0).GetComponent<ItemSlot>();
			else
				itemSlotCtl = Instantiate(ResourcesLoader.getItemSlotPrefab(), needItem).GetComponent<ItemSlot>();
			itemSlotCtl.Show(itemType, itemCnt);
		}
		// E.g. at level 3, row 3 supplies RewardAttribute and the percent text while row 4
		// supplies the cost.
		if (slotData.StrengthLevel > 0) {
			var attribute = new LogicSer.Attribute();
			var curConfig = extendOfConfig.GetConfigById<PlanTable.EquipSlotStrength>(slotData.StrengthLevel);
			foreach (var single in curConfig.RewardAttribute) {
				var (attrType, value) = single.SplitAttribute();
				attribute.Add(attrType, value);
			}
			// The first child of attributeContent is passed along as the template row.
			extendItemShowCell.PutAttributeInContentView(attribute, attributeContent,
				attributeContent.GetChild(0));
			percentAttribute.text = $"部位全属性增加{curConfig.Attribute}%";
		} else {
			attributeContent.CloseAllChild();
			percentAttribute.text = "";
		}
		needGold.text = config != null ? "需求金币数" + config.NeedGold.NumShowChinese() : "";
	}
	
	private void Strength() {
		if (curIndex == 0) {
			ExtentOfTips.Fly("请先选择格子");
			return;
		}
		LogicService.GetInstance().net.SendAndListen<ReqStrengthEquipSlot, ResStrengthEquipSlot>(LogicSer.MsgId.StrengthEquipSlot,
			req => {
				req.Index = curIndex;
			}, res => {
				// Every SlotList entry whose Index matches the response gets the returned level.
				foreach (var slot in ServerData.GetRoleData().SlotList) {
					if (slot.Index == res.Index) {
						slot.StrengthLevel = res.CurLevel;
					}
				}
				FlashPage();
			}, true);
	}
}
