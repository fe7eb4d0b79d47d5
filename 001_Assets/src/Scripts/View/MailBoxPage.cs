/*
 * Builds the mailbox list from ServerData.mailBox and drives reading, bulk deletion and bulk
 * reward claiming. LoadMailList rebuilds every row, then refilters which mails can be deleted or
 * claimed and sets the red dots on both buttons. The two button handlers act only on those
 * filtered lists, so they reflect the state at the last rebuild. Server calls for reading or
 * claiming update local mail flags and trigger another rebuild, directly or through
 * Mail_StateChanged.
 */
using System.Collections.Generic;
using UnityEngine;


public class MailBoxPage : MonoBehaviour {
    private Transform mailInfoPage;
    private GameObject _mailBox;
    private Transform _delete;
    private Transform _get;
    private List<LogicSer.Mail> _canDeleteMailList = new List<LogicSer.Mail>();
    private List<LogicSer.Mail> _canReceivMailList = new List<LogicSer.Mail>();


    public void Awake() {
        _mailBox = transform.Find("MailBox/Viewport/Content").gameObject;
        _delete = transform.Find("DeleteReaded");
        mailInfoPage = transform.Find("MailPage");
        _delete.Btn(DeleteReaded);                      //删除已读
        _get = transform.Find("GetAll");
        _get.Btn(GetAllAppend);
        // Both events rebuild the whole list, so every state change refreshes rows and button dots
        // together.
        EventManager.Add(EventManager.EType.NewMail_Received, LoadMailList);
        EventManager.Add(EventManager.EType.Mail_StateChanged, LoadMailList);
    }

    private void OnEnable() {
        LoadMailList();
    }

    /// <summary>
    /// 加载邮件列表
    /// </summary>
    private void LoadMailList() {
        //记录旧窗口个数，减少创建物体的数量
        int lastIndex = 0;
        UtilsExtend.CloseAllChild(_mailBox.transform);
        foreach (var mail in ServerData.mailBox) {
            //创建子窗口
            lastIndex = UtilsExtend.ReloadViewListWithOldChild(_mailBox.transform, lastIndex, child => {
                var mailItem = child.GetComponent<MailItem>();
                mailItem.InitUI(mail);
                // The click handler captures this mail. For an unread mail it asks the server to
                // mark it read, then sets Read locally and rebuilds the list. It opens the detail
                // page with the mail id either way.
                child.Btn(() => {
                    mailItem.InitUI(mail);
                    if (!mail.Read) {
                        LogicService.GetInstance().ReadMail(res => {
                            mail.Read = true;
                            LoadMailList();
                        }, mail.MailId);
                    }
                    mailInfoPage.GetComponent<MailPage>().UID = mail.MailId;
                    mailInfoPage.gameObject.SetActive(true);
                });
            });
        }
        RefreshButton();
    }

    void RefreshButton()
    {
        // The button dots and both handlers rely on the lists refilled here.
        FilterMailData();
        if (_canDeleteMailList.Count > 0)
            _delete.SetOnRedDot();
        else
            _delete.SetRedDotOff();
        
        if (_canReceivMailList.Count > 0)
            _get.SetOnRedDot();
        else
            _get.SetRedDotOff();
    }

    void FilterMailData()
    {
        _canDeleteMailList.Clear();
        _canReceivMailList.Clear();
        foreach (var mail in ServerData.mailBox)
        {
            if (CanDelete(mail))
                _canDeleteMailList.Add(mail);
            if (CanReceiv(mail))
                _canReceivMailList.Add(mail);
        }
    }

    /// <summary>
    /// A mail must be read. An unexpired mail with untaken attachments is kept. An expired read
    /// mail can be deleted even if its reward was never taken.
    /// </summary>
    bool CanDelete(LogicSer.Mail mail) {
        if (!mail.Read)
            return false;
        if (!MailIsExpired(mail))
            if (mail.ItemList.Count > 0 && !mail.TakeReward)
                return false;
        return true;
    }

    /// <summary>
    /// Only unexpired mails that have items and no taken reward are claimable.
    /// </summary>
    bool CanReceiv(LogicSer.Mail mail) {
        if (mail.ItemList.Count == 0)
            return false;
        if (mail.TakeReward)
            return false;
        if (MailIsExpired(mail))
            return false;
        return true;
    }

    bool MailIsExpired(LogicSer.Mail mail) {
        System.DateTime time = System.DateTime.Now;
        // Converts the epoch to local time, so subtracting it from local Now gives elapsed seconds
        // since the epoch.
        System.DateTime dt = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        System.TimeSpan ts = time - dt;
        // EndTime is compared as seconds on that scale. A remainder of zero or less counts as
        // expired.
        return (System.Convert.ToInt64(mail.EndTime - ts.TotalSeconds) <= 0);
    }

    /// <summary>
    /// 删除已读邮件
    /// </summary>
    private void DeleteReaded() {
        if (_canDeleteMailList.Count <= 0) {
            ExtentOfTips.Fly("没有已读邮件");
            return;
        }
        var arr = new List<string>();
        foreach (var mail in _canDeleteMailList) {
            arr.Add(mail.MailId);
            // Local entries are removed before the server call. The call passes no callback, so
            // the list is rebuilt at once without waiting for a reply.
            ServerData.DeleteMail(mail.MailId);
        }
        LogicService.GetInstance().DeleteMail(null , arr.ToArray());
        LoadMailList();
    }

    private LogicSer.Mail FindOldMail(List<LogicSer.Mail> oldMailList, string uid) {
        foreach (var item in oldMailList) {
            if (item.MailId == uid)
                return item;
        }
        return null;
    }

    /// <summary>
    /// 领取所有可领取的附件
    /// </summary>
    private void GetAllAppend() {
        if (_canReceivMailList.Count <= 0) {
            ExtentOfTips.Fly("没有可以领取的附件");
            return;
        }
        var arr = new List<string>();
        foreach (var mail in _canReceivMailList) {
            arr.Add(mail.MailId);

        }
        // Only ids echoed in the response's MailUidList are marked read and claimed. Mails missing
        // from it keep their flags.
        LogicService.GetInstance().TakeMailReward(res => {
            foreach (var mail in ServerData.mailBox) {
                if (res.MailUidList.Contains(mail.MailId))
                {
                    mail.Read = true;
                    mail.TakeReward = true;
                }
                    
            }
            // Raising Mail_StateChanged rebuilds the list through the handler registered in Awake.
            EventManager.Invoke(EventManager.EType.Mail_StateChanged);
        }, arr.ToArray());
    }

}
