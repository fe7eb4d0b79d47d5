/*
 * Requests the current town's shop list each time the page is enabled and fills the content list
 * with one ShopItem per entry, reusing old children and passing each call's returned index into
 * the next.
 */
using LogicSer;
using UnityEngine;

public class ShopPage : MonoBehaviour {
	private Transform content;
	
	private void Awake() {
		content = transform.Find("view/con");
		content.CloseAllChild();
	}
	
	private void OnEnable() {
		LogicService.GetInstance().net.SendAndListen<ReqShopData, ResShopData>(LogicSer.MsgId.ShopData, req => {
				req.TownId = TownPage.instance.curTown;
			}, res => {
				content.CloseAllChild();
				int childIndex = 0;
				foreach (var cnf in res.List) {
					childIndex = content.ReloadViewListWithOldChild(childIndex, child => {
							child.GetComponent<ShopItem>().Show(cnf);
						});
				}
			}, false);
	}
}
