/*
 * Builds a town's tab bar from its GameTown config each time the page is enabled. Shop and mail
 * tabs are always added; storage, smithy and refine tabs are added only when the config allows
 * them. Each tab toggle shows or hides its matching page under contentView, and selecting slot 0
 * at the end makes the shop the open tab. A mail event updates the mail tab's red dot while the
 * page is visible.
 */
using PlanTable;
using UnityEngine;
using UnityEngine.UI;
public class TownPage : MonoBehaviour
{
    /// <summary>
    /// Town id the page is built from; it must be set before the object is activated.
    /// </summary>
    public int curTown;

    /// <summary>
    /// Points to the last instance whose Awake ran.
    /// </summary>
    public static TownPage instance;

    Transform mailToggleBtn;
    private void Awake()
    {
        instance = this;
        EventManager.Add(EventManager.EType.Mail_StateChanged, () =>
        {
            // Skipped while hidden, because mailToggleBtn is assigned only once OnEnable has built
            // the tabs; the dot is set again whenever the mail tab is toggled.
            if (!gameObject.activeInHierarchy) return;
            if (ServerData.HaveNotTakeMail())
            {
                mailToggleBtn.SetOnRedDot();
            }
            else
            {
                mailToggleBtn.SetRedDotOff();
            }
        });
        // Hides itself after subscribing, so the page starts closed and OnEnable later runs with
        // the chosen curTown.
        gameObject.SetActive(false);
    }
    private void OnEnable()
    {
        GameTown cnf = extendOfConfig.GetConfigById<GameTown>(curTown);
        // An id with no config leaves the previous tabs and pages as they were.
        if (cnf == null) return;

        var btnGroup = transform.Find("btnGroup/Viewport/Content");
        var pageList = transform.Find("contentView");
        int index = 0;
        Toggle first = null;
        // Old tabs are closed and reused from slot 0, and four pages are hidden before the new
        // town's tabs are built.
        UtilsExtend.CloseAllChild(btnGroup);
        pageList.Find("strength").gameObject.SetActive(false);
        pageList.Find("storagePage").gameObject.SetActive(false);
        pageList.Find("MailBoxPage").gameObject.SetActive(false);
        pageList.Find("equipRefine").gameObject.SetActive(false);
        index = UtilsExtend.ReloadViewListWithOldChild(btnGroup, index, (child) =>
        {
            Utils.Find<Text>(child, "Text").text = "商店";
            var toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(val =>
            {
                pageList.Find("shopList").gameObject.SetActive(val);
            });
            first = toggle;
        });


        index = UtilsExtend.ReloadViewListWithOldChild(btnGroup, index, (child) =>
        {
            Utils.Find<Text>(child, "Text").text = "驿站";
            var toggle = child.GetComponent<Toggle>();
            mailToggleBtn = toggle.transform;
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(val =>
            {
                // The red dot is refreshed on every toggle change, on or off.
                var hasMail = ServerData.HaveNotTakeMail();
                mailToggleBtn = toggle.transform;

                if (hasMail)
                {
                    mailToggleBtn.SetOnRedDot();
                }
                else
                {
                    mailToggleBtn.SetRedDotOff();
                }

                pageList.Find("MailBoxPage").gameObject.SetActive(val);
            });
        });

        // Optional tabs follow in a fixed order, so slot positions shift with the config; e.g. a
        // town with refine but no storage or smithy puts refine in slot 2.
        if (cnf.Storage)
        {
            index = UtilsExtend.ReloadViewListWithOldChild(btnGroup, index, (child) =>
            {
                Utils.Find<Text>(child, "Text").text = "仓库";
                var toggle = child.GetComponent<Toggle>();
                toggle.onValueChanged.RemoveAllListeners();
                toggle.onValueChanged.AddListener(val =>
                {
                    pageList.Find("storagePage").gameObject.SetActive(val);
                });
            });
        }

        if (cnf.CanStrength)
        {
            index = UtilsExtend.ReloadViewListWithOldChild(btnGroup, index, (child) =>
            {
                Utils.Find<Text>(child, "Text").text = "铁匠铺";
                var toggle = child.GetComponent<Toggle>();
                UIManager.GetInstance().CheckUnlockSystem(toggle.transform, UIManager.SystemType.EquipStrength, true);
                toggle.onValueChanged.RemoveAllListeners();
                toggle.onValueChanged.AddListener(val =>
                {
                    pageList.Find("strength").gameObject.SetActive(val);
                });
            });
        }

        if (cnf.HasEquipRefine)
        {
            index = UtilsExtend.ReloadViewListWithOldChild(btnGroup, index, (child) =>
            {
                Utils.Find<Text>(child, "Text").text = "神秘人";
                var toggle = child.GetComponent<Toggle>();
                UIManager.GetInstance().CheckUnlockSystem(toggle.transform, UIManager.SystemType.EquipStrength, true);
                toggle.onValueChanged.RemoveAllListeners();
                toggle.onValueChanged.AddListener(val =>
                {
                    pageList.Find("equipRefine").gameObject.SetActive(val);
                });
            });
        }

        btnGroup.GetChild(0).GetComponent<Toggle>().isOn = true;
    }
}
