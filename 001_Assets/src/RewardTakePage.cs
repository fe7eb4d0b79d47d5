/*
 * Builds a two-tab bar for daily sign-in and the seven-day rewards, where each toggle shows its
 * own sub-page while on. It then turns the first tab on so one page is visible at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardTakePage : MonoBehaviour
{
	void Awake()
	{
		Transform rtp = transform.Find("btnGroup");
		int i = 0;
		// The returned index feeds the next call, so each tab takes the next child slot in
		// btnGroup.
		i = UtilsExtend.ReloadViewListWithOldChild(rtp, i, child =>
		{
			Utils.Find<Text>(child, "Text").text = "每日签到";
			child.GetComponent<Toggle>().onValueChanged.AddListener(val => { transform.Find("signSys").gameObject.SetActive(val); });
		});
		i = UtilsExtend.ReloadViewListWithOldChild(rtp, i, child =>
		{
			Utils.Find<Text>(child, "Text").text = "开服七天";
			child.GetComponent<Toggle>().onValueChanged.AddListener(val => { transform.Find("sevenDay").gameObject.SetActive(val); });
		});

		rtp.GetChild(0).GetComponent<Toggle>().isOn = true;
	}
}
