/*
 * Runs the top status bar. Awake caches the HP, MP, experience, currency and name widgets. It also
 * wires the diamond tap to the shop and the name tap to a rename dialog, and registers the panel
 * with UIManager as hidden. The refresh methods read ServerData and the level config to update
 * text and fill amounts, tweening with DOTween where a smooth change is wanted. Other code reaches
 * those refreshes through the static instance.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TopUI : MonoBehaviour
{
    public static TopUI instance;
    private Image hpBar;
    private Image mpBar;
    private Image expBar;
    //显示文本
    private Text hpVal;
    private Text mpVal;
    private Text expVal;
    private Text goldVal;
    private Text diamondVal;
    private Text roleNameVal;

    void Awake()
    {
        instance = this;

        hpBar = Utils.Find<Image>(transform, "stateBg/hp");
        mpBar = Utils.Find<Image>(transform, "stateBg/mp");
        hpVal = Utils.Find<Text>(hpBar.transform, "val");
        mpVal = Utils.Find<Text>(mpBar.transform, "val");

        var expBarTrans = transform.Find("topUI/expBar");
        expVal = Utils.Find<Text>(expBarTrans, "exp");
        expBar = Utils.Find<Image>(expBarTrans, "bar");
        expVal.text = "";

        //钱
        goldVal = Utils.Find<Text>(transform, "topUI/gold/val");
        roleNameVal = Utils.Find<Text>(transform, "topUI/name");

        transform.Find("topUI/diamond").OnEvent(UnityEngine.EventSystems.EventTriggerType.PointerDown, (_) =>
        {
            UIManager.GetUI(UIManager.UIType.GameShop).SetActive(true);
        });
        
        diamondVal = Utils.Find<Text>(transform, "topUI/diamond/val");


        //这个是所有文件最后要做的内容，前面做的是初始化
        UIManager.SetUI(gameObject, UIManager.UIType.TopUI, false);


        roleNameVal.transform.OnEvent(UnityEngine.EventSystems.EventTriggerType.PointerDown, (_) =>
        {
            // The checks run in order: masked words, then an empty name or one longer than five
            // characters, then the diamond balance. The first check that fails shows a floating
            // red message and returns false without sending a request.
            TipsManager.GetInstance().InputWindows("请输入新名字\n更改需要花费1000元宝", "取个碉堡的名字吧", (string name) =>
            {
                bool isChange;
                var maskName = ChatService.maskWords(name, out isChange);
                if (isChange)
                {
                    "取个名字你也调皮？".Fly();
                    return false;
                }
                if (string.IsNullOrEmpty(name) || name.Length > 5)
                {
                    "名字也太长了吧".Fly();
                    return false;
                }

                if (ServerData.diamondCnt <= 1000)
                {
                    "元宝不足".Fly();
                    return false;
                }

                LogicService.GetInstance().net.SendAndListen<LogicSer.ReqAlterName, LogicSer.ResAlterName>(
                    LogicSer.MsgId.AlterName,
                    req => {
                        req.Name = name;
                    },
                    res => {
                        ServerData.GetRoleData().Name = name;
                        FlashTopStateBar();
                    },true);
                return true;
                
            }, null);
        });

    }

    void Start()
    {
        Transform setting = ResourcesLoader.LoadPrefab("page/option");
        var option = Instantiate(setting, UIManager.GetInstance().transform);
        option.gameObject.SetActive(false);
        Utils.Btn(transform.Find("topUI/setting"), () => {
            option.gameObject.SetActive(true);
        });
    }

    public void FlashGold()
    {
        goldVal.text = ServerData.goldCnt.NumShowChinese();
    }

    public void FlashDiamond()
    {
        diamondVal.text = ServerData.diamondCnt.NumShowChinese();
    }

    public void FlashTopStateBar()
    {
        goldVal.text = ServerData.goldCnt.NumShowChinese();
        diamondVal.text = ServerData.diamondCnt.NumShowChinese();
        var roleData = ServerData.GetRoleData();
        roleNameVal.text = string.Format("{0}  Lv.{1} PK值:{2}", roleData.Name, roleData.Level,roleData.PkPint);
        // Any running experience tween is killed first, so the new fill does not compete with an
        // older one that is still animating.
        expBar.DOKill();
        var cnf = roleData.Level.GetConfigById<PlanTable.LvCnf>();
        

        // The fill is current experience divided by the level's upNeed, computed in double; for
        // example, 250 of 1000 animates to 0.25 over one second.
        expBar.DOFillAmount((float)((double)roleData.CurExp / (double)cnf.upNeed), 1f);
        expVal.text = string.Format("{0} / {1}", roleData.CurExp, cnf.upNeed);
    }

    /// <summary>
    /// Caches the level config, which is looked up again only when the role level differs from the
    /// last level seen. oldLevel starts at 0, so the first call for a nonzero level loads the
    /// config.
    /// </summary>
    private int oldLevel;
    private PlanTable.LvCnf lvCnf;
    public void FlashExp(bool levelUp)
    {
        var roleData = ServerData.GetRoleData();
        if (levelUp)
        {
            roleNameVal.text = string.Format("{0}  Lv.{1} PK值:{2}", roleData.Name, roleData.Level, roleData.PkPint);
        }
        if (oldLevel != roleData.Level)
        {
            oldLevel = roleData.Level;
            lvCnf = roleData.Level.GetConfigById<PlanTable.LvCnf>();
        }

        // The bar is set directly here, without a tween.
        expBar.fillAmount = (float)((double)roleData.CurExp / (double)lvCnf.upNeed);
        expVal.text = string.Format("{0} / {1}", roleData.CurExp, lvCnf.upNeed);
    }

    public void SetHpMp(int hp, int maxHp, int mp, int maxMp)
    {
        // Ratios are computed in float, so 30 of 120 HP gives 0.25, tweened over 0.2 seconds. The
        // labels show only the current values.
        var ratioHp = (float)hp / maxHp;
        var ratioMp = (float)mp / maxMp;
        hpBar.DOFillAmount(ratioHp, 0.2f);
        mpBar.DOFillAmount(ratioMp, 0.2f);
        hpVal.text = "" + hp;
        mpVal.text = "" + mp;
    }
}
