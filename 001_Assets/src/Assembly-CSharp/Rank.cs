/*
 * Ranking panel: Awake makes both the close button and the backdrop hide it. Start binds three tab
 * buttons, each requesting one ranking type from the server and passing the reply to RankContent
 * with a label prefix. It then requests the level list once, so the panel opens on that list.
 * Level values are passed with a divisor of 100, while the other lists are shown unscaled.
 */
using UnityEngine;
using LogicSer;
using UnityEngine.UI;

public class Rank : MonoBehaviour
{
    Transform content;
    private void Awake()
    {
        content = transform.Find("page/list/view/Content");
        Utils.Btn(transform.Find("page/close"), () =>
        {
            gameObject.SetActive(false);
        });

        transform.Find("bg").OnEvent(UnityEngine.EventSystems.EventTriggerType.PointerClick, (_) =>
        {
            gameObject.SetActive(false);
        });
    }

    void Start()
    {
        var page = transform.Find("page");
        var btnGroup = page.Find("btnGroup");
        // This local lookup of the RankContent under page/list is what all the handlers below use.
        var content = Utils.Find<RankContent>(transform, "page/list");
        Utils.Btn(btnGroup.Find("lvBtn"), () =>
        {
            LogicService.GetInstance().net.SendAndListen<ReqRanKList, ResRanKList>(MsgId.RanKList, (req) =>
            {
                req.RankType = RankType.Level;
            }, res =>
            {
                content.ShowRankList(res.RankList, "等级:", 100);
            }, true);
        });

        Utils.Btn(btnGroup.Find("atkBtn"), () =>
        {
            LogicService.GetInstance().net.SendAndListen<ReqRanKList, ResRanKList>(MsgId.RanKList, (req) =>
            {
                req.RankType = RankType.BattlePower;
            }, res =>
            {
                content.ShowRankList(res.RankList, "战斗力:");
            }, true);
        });
        Utils.Btn(btnGroup.Find("goldBtn"), () =>
        {
            LogicService.GetInstance().net.SendAndListen<ReqRanKList, ResRanKList>(MsgId.RanKList, (req) =>
            {
                req.RankType = RankType.Killer;
            }, res =>
            {
                content.ShowRankList(res.RankList, "杀敌数:");
            }, true);
        });

        // The initial load is the same request as the level tab.
        LogicService.GetInstance().net.SendAndListen<ReqRanKList, ResRanKList>(MsgId.RanKList, (req) =>
        {
            req.RankType = RankType.Level;
        }, res =>
        {
            content.ShowRankList(res.RankList, "等级:", 100);
        }, true);
    }
}
