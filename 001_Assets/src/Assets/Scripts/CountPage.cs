/*
 * Drives a quantity picker popup. The static OpenCountPage shows the single instance with a start
 * value and a ceiling. Holding plus or minus repeats with a growing step. The confirm button hides
 * the popup, passes the count to the stored callback and resets the count to 1. Awake must run
 * before OpenCountPage, because that method uses the instance captured in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class CountPage : MonoBehaviour
{
    private long minNum = 1;
    private long maxNum;
    private long curNum = 1;
    private UnityAction<long> btnEvent;
    private Text numText;
    private static CountPage instance;
    void Awake()
    {
        instance = this;
        Utils.Btn(transform.Find("bg"), () =>
        {
            this.gameObject.SetActive(false);
        });
        var page = transform.Find("page");
        numText = Utils.Find<Text>(page, "num");
        numText.text = curNum.ToString();
        // Both buttons share this step, and each repeat of a held press adds one to it before the
        // next repeat. From 1 with a max of 10, three plus repeats give 2, 4 and then 7, and
        // releasing the button resets the step to 1.
        var step = 1;

        //加号
        Utils.OnPress(page.Find("plus"), () =>
        {
            curNum += step;
            step++;
            if (curNum > maxNum)
            {
                curNum = maxNum;
            }
            numText.text = curNum.ToString();

        }, 100).OnPressCancel(() =>
        {
            step = 1;
        });
        //减号
        Utils.OnPress(page.Find("less"), () =>
        {
            curNum -= step;
            step++;
            if (curNum < minNum)
            {
                curNum = minNum;
            }

            numText.text = curNum.ToString();

        }, 100).OnPressCancel(() =>
        {
            step = 1;
        });

        Utils.Btn(page.Find("btn"), () =>
        {
            this.gameObject.SetActive(false);
            if (btnEvent != null)
            {
                btnEvent(curNum);
            }
            curNum = 1;
            numText.text = curNum.ToString();
        });

        gameObject.SetActive(false);
    }

    /// <summary>
    /// 数量选择
    /// </summary>
    /// <param name="event_"></param>
    /// <param name="cur"></param>
    /// <param name="maxVal"></param>
    public static void OpenCountPage(UnityAction<long> event_, long cur,  long maxVal = 1)
    {
        // A ceiling of 1 or less skips the popup and reports maxVal straight to the callback, so a
        // zero or negative ceiling passes through unchanged.
        if (maxVal <= 1)
        {
            if(event_ != null)
                event_(maxVal);
            return;
        }
        instance.gameObject.SetActive(true);
        instance.curNum = cur;
        instance.numText.text = cur.ToString();
        instance.maxNum = maxVal;
        instance.minNum = 1;
        instance.btnEvent = event_;
    }
}
