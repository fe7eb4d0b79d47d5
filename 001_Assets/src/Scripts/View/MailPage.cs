/*
 * Shows the mail found by UID: its title, text, send time and attachment slots, with a take button
 * while attachments are still unclaimed. It redraws on enable and on each Mail_StateChanged event
 * while active, and hides itself once the mail can't be found. Taking asks the logic service; if
 * the reply lists this mail, the mail is marked read and taken, and the raised event redraws the
 * page.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 邮件详情：MailBoxPage 点击邮件时设置 UID 并打开
/// </summary>
public class MailPage : MonoBehaviour {
    public string UID;
    private Text _title;
    private Text _msg;
    private Text _time;
    private Transform _itemList;
    private Transform _take;

    private void Awake() {
        _title = Utils.Find<Text>(transform, "Title");
        _msg = Utils.Find<Text>(transform, "Msg");
        _time = Utils.Find<Text>(transform, "Time");
        _itemList = transform.Find("ItemList/Viewport/Content");
        _take = transform.Find("Take");
        _take.Btn(TakeAppend);                          //领取附件
        transform.Find("Close").Btn(() => gameObject.SetActive(false));
        EventManager.Add(EventManager.EType.Mail_StateChanged, () => {
            if (gameObject.activeInHierarchy)
                ShowMail();
        });
        // Starts hidden; the listener above stays registered while hidden but skips redrawing.
        gameObject.SetActive(false);
    }

    private void OnEnable() {
        ShowMail();
    }

    /// <summary>
    /// 显示邮件内容与附件
    /// </summary>
    private void ShowMail() {
        var mail = ServerData.FindMail(UID);
        if (mail == null) {
            gameObject.SetActive(false);
            return;
        }
        _title.text = mail.Title;
        _msg.text = mail.Msg;
        // SendTime is in Unix seconds and is shown in the device's local time.
        _time.text = System.DateTimeOffset.FromUnixTimeSeconds(mail.SendTime).LocalDateTime.ToString("yyyy-MM-dd HH:mm");
        int index = 0;
        UtilsExtend.CloseAllChild(_itemList);
        foreach (var item in mail.ItemList) {
            index = _itemList.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), child => {
                child.GetComponent<ItemSlot>().Show(item.ItemId, item.Count);
            });
        }
        // The button shows only when there are attachments and they are not yet taken.
        _take.gameObject.SetActive(mail.ItemList.Count > 0 && !mail.TakeReward);
    }

    /// <summary>
    /// 领取本邮件的附件
    /// </summary>
    private void TakeAppend() {
        var mail = ServerData.FindMail(UID);
        if (mail == null || mail.TakeReward)
            return;
        LogicService.GetInstance().TakeMailReward(res => {
            if (res.MailUidList.Contains(mail.MailId)) {
                mail.Read = true;
                mail.TakeReward = true;
            }
            // Raised whether or not the reply listed this mail, so the page redraws either way.
            EventManager.Invoke(EventManager.EType.Mail_StateChanged);
        }, mail.MailId);
    }
}
