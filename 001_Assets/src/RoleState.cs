/*
 * Shows the role's attribute list, battle count and remaining multiplier and monthly-card time,
 * all read from ServerData.GetRoleData(). Awake caches the three labels and subscribes to
 * attribute changes, which redraw only the attribute list and only while the object is active in
 * the hierarchy. OnEnable redraws both the list and the time labels.
 */
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class RoleState : MonoBehaviour
{
    Text doubleTime;
    Text monthCard;
    Text battleText;

    void Awake()
    {
        doubleTime = transform.Find<Text>("time");
        monthCard = transform.Find<Text>("monthCardTime");
        battleText = transform.Find<Text>("battleCnt");
        EventManager.Add(EventManager.EType.AttributeChange, () =>
        {
            if (gameObject.activeInHierarchy)
            {
                Show();
            }
        });
    }

    void FlashTimeInfo()
    {
        AccountInfo info = ServerData.GetRoleData();
        var curTime = UtilsExtend.CurTimeOfSeconds();
        battleText.text = "战斗力:" + UtilsExtend.NumShowChinese(info.RoleAttribute.BattleCnt());
        // LeftDoubleTime and MonthCardSecLeft act as end times in seconds: with an end of 1000 and
        // a current time of 400, 600 goes to GetDay, and at or past the end the fixed fallback
        // text is shown.
        long leftTime = info.LeftDoubleTime - curTime;
        if (leftTime > 0)
        {
            doubleTime.text = string.Format("{0}倍剩余:{1}", info.ExpRateNum, leftTime.GetDay());
        }
        else
        {
            doubleTime.text = "多倍剩余:无";
        }

        long monthRestTime = info.MonthCardSecLeft - curTime;
        if (monthRestTime > 0)
        {
            monthCard.text = "月卡剩余:" + monthRestTime.GetDay();
        }
        else
        {
            monthCard.text = "月卡剩余:无";
        }
    }

    void OnEnable()
    {
        Show();
        FlashTimeInfo();
    }

    public void Show()
    {
        Transform content = transform.Find("attribute/Viewport/Content");
        content.CloseAllChild();
        // The first child of Content is the template, so Content must keep at least one child or
        // GetChild(0) throws.
        extendItemShowCell.PutAttributeInContentView2(ServerData.GetRoleData().RoleAttribute, content, content.GetChild(0));
    }
}
