/*
 * OpenConetent shows the page and returns its RankContent; on the first call it also looks that
 * content up and binds a backdrop click that hides the page.
 */
using UnityEngine;

public class RankPage : MonoBehaviour
{
    RankContent content;

    /// <summary>
    /// 开排行榜界面并返回内容框
    /// </summary>
    /// <returns></returns>
    public RankContent OpenConetent()
    {
        // Keyed on content being null, so the backdrop handler is bound only once.
        if (content == null)
        {
            content = Utils.Find<RankContent>(transform, "list");
            transform.Find("bg").OnEvent(UnityEngine.EventSystems.EventTriggerType.PointerClick, (_) =>
            {
                gameObject.SetActive(false);
            });
        }
        gameObject.SetActive(true);
        return content;
    }
}
