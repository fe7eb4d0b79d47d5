/*
 * Moves items between the role's package and storage. On enable both lists are rebuilt: 300 cells
 * are ensured and any slot inside them hidden, then items sorted by ItemPoint, highest first, are
 * shown in order. Clicking a package item sends an insert request with its UUID and, on success,
 * adds a copy to local storage; clicking a storage item sends a take request and removes it from
 * local storage. Either success calls OnEnable to redraw both lists.
 */
using LogicSer;
using System;
using System.Linq;
using PlanTable;
using System.Collections.Generic;
using UnityEngine;

public class StoragePage : MonoBehaviour {
	
	private Transform storageContent;
	
	private Transform packageContent;
	
	private void Awake() {
		storageContent = transform.Find("storage/Viewport/Content");
		packageContent = transform.Find("package/Viewport/Content");
	}
	
	private void OnEnable() {
		loadPackage();
		loadStorage();
	}
	
	private void loadPackage() {
		// Hiding each cell's slot first keeps cells past the last item blank after a redraw.
		for (var i = 0; i < 300; i++) {
			packageContent.ReloadViewListWithOldChild(i,
				child => {
					if (child.childCount > 0)
						child.GetChild(0).gameObject.SetActive(false);
				});
		}
		var items = ServerData.GetRoleData().Package.Items.OrderByDescending(c => c.ItemPoint());
		var count = items.Count();
		var index = 0;
		foreach (var item in items) {
			// Only items whose type is at most ItemTypeExpBall get a cell; skipped items do not
			// advance index.
			if (item.ItemType > LogicSer.EquipType.ItemTypeExpBall) continue;
			// Items beyond the available cells are not shown.
			if (index >= packageContent.childCount) break;
			var parent = packageContent.GetChild(index);
			++index;
			ItemSlot com;
			if (parent.childCount > 0) {
				com = parent.GetChild(0).GetComponent<ItemSlot>();
			} else {
				com = Instantiate(ResourcesLoader.getItemSlotPrefab(), parent).GetComponent<ItemSlot>();
			}
			com.Show(item);
			com.transform.Btn(delegate {
					// A copy taken at click time is what gets added to local storage once the
					// server confirms.
					var tmp = Serializer.Proto.CloneObject(item);
					LogicService.GetInstance().net.SendAndListen<ReqInsertItemToStorage, ResInsertItemToStorage>(
						MsgId.InsertItemToStorage,
						req => {
							req.ItemUid = item.ItemUUID;
						}, res => {
							ServerData.InsertToStorage(tmp);
							OnEnable();
						}, true);
				});
		}
	}
	
	private void loadStorage() {
		for (var i = 0; i < 300; i++) {
			storageContent.ReloadViewListWithOldChild(i,
				child => {
					if (child.childCount > 0)
						child.GetChild(0).gameObject.SetActive(false);
				});
		}
		// Materialized to a list so the loop below can index by i.
		var items = ServerData.GetStorage().OrderByDescending(c => c.ItemPoint()).ToList();
		var count = items.Count();
		for (var i = 0; i < count; ++i) {
			var item = items[i];
			if (i >= storageContent.childCount) break;
			var age = storageContent.GetChild(i);
			ItemSlot com;
			if (age.childCount > 0) {
				com = age.GetChild(0).GetComponent<ItemSlot>();
			} else {
				com = Instantiate(ResourcesLoader.getItemSlotPrefab(), age).GetComponent<ItemSlot>();
			}
			com.Show(item);
			com.transform.Btn(delegate {
					LogicService.GetInstance().net.SendAndListen<ReqTakeItemFormStorage, ResTakeItemFormStorage>(
						MsgId.TakeItemFormStorage,
						req => {
							req.ItemUid = item.ItemUUID;
						}, res => {
							// Removes the same object that was shown, so local storage shrinks
							// without reloading it.
							ServerData.GetStorage().Remove(item);
							OnEnable();
						}, true);
				});
		}
	}
}
