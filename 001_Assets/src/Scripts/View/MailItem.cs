/*
 * Fills one mailbox row from a mail: its title, a read marker, the time remaining, and an
 * attachment label. Remaining seconds are EndTime minus seconds since the epoch. A value at or
 * below zero switches the row to its expired texts and red colouring.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MailEvent : UnityEvent<string> { }

public class MailItem : MonoBehaviour {

    public void InitUI(LogicSer.Mail _mailData) {
        // A null mail leaves the row as it was.
        if (_mailData == null)
            return;
        System.DateTime time = System.DateTime.Now;
        System.DateTime dt = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        System.TimeSpan ts = time - dt;
        // Example: with 90000 seconds remaining, the Time text shows UtilsExtend.GetDay(90000). A
        // value of 0 takes the expired branch.
        long resultTime = System.Convert.ToInt64(_mailData.EndTime - ts.TotalSeconds);
        //标题
        Utils.Find<Text>(transform, "Title").text = _mailData.Title;
        transform.Find("taked").gameObject.SetActive(_mailData.Read);
        
        if (resultTime > 0)
            Utils.Find<Text>(transform, "Time").text = "有效时长：" + UtilsExtend.GetDay(resultTime);
        else
            Utils.Find<Text>(transform, "Time").text = "已过期，下次登录时自动<color=#C33535>删除</color>";
        //是否有附件
        var append = Utils.Find<Text>(transform, "Append");
        // The append label is shown only when there are items, even though the expired branch
        // still changes its text.
        append.gameObject.SetActive(_mailData.ItemList.Count > 0);
        if (resultTime > 0) {
            append.text = "附件";
            // A mail without items keeps its plain title, because the status suffix is added only
            // here.
            if (_mailData.ItemList.Count > 0) {
                //是否已经领取
                if (_mailData.TakeReward) {
                    Utils.Find<Text>(transform, "Title").text = _mailData.Title + " <color=#67AD2E>已领取</color>";
                    append.color = Color.gray;
                } else {
                    Utils.Find<Text>(transform, "Title").text = _mailData.Title + " <color=#4C8DAE>待领取</color>";
                    append.color = Color.green;
                }
            }
        }
        else {
            // The expired suffix overwrites the title for every expired mail, with or without
            // attachments.
            Utils.Find<Text>(transform, "Title").text = _mailData.Title + " <color=#C33535>已过期</color>";
            append.text = "已过期";
            append.color = Color.red;
        }
    }
}
