/*
 * Builds the map screen's two lists into one shared scroll content: towns gated by role level and
 * field maps gated by unlock progress. Awake wires two tab toggles that refill that content with
 * either list. It also wires a back button that swaps the town detail view back to the map page.
 * Tapping an open town hands its id to TownPage and shows it. Tapping an open map asks for
 * confirmation and sends a map-change request; the reply updates the local map, moves the
 * current-map marker and switches to the battle tab.
 */
using DG.Tweening;
using Mopsicus.InfiniteScroll;
using PlanTable;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using LogicSer;

public class GameMap : MonoBehaviour
{
    /// <summary>
    /// Shared container for both lists; each loader refills it from slot 0, reusing whatever
    /// children the other left.
    /// </summary>
    Transform mainTownContent;

    void Awake()
    {
        mainTownContent = transform.Find("mapPage/mainTown/view/Content");
        Transform group = transform.Find("mapPage/btnGroup");
        UtilsExtend.ReloadViewListWithOldChild(group, 0, delegate (Transform child)
        {
            Utils.Find<Text>(child, "Text").text = "城镇";
            var toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(val =>
            {
                loadMainTown();
            });
        });

        UtilsExtend.ReloadViewListWithOldChild(group, 1, delegate (Transform child)
        {
            Utils.Find<Text>(child, "Text").text = "野外";
            var toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(val =>
            {
                loadAll();
            });
        });

        // Switching the first toggle on, when it was off, fires its listener and fills the town
        // list as the screen wakes.
        group.GetChild(0).GetComponent<Toggle>().isOn = true;
        Utils.Btn(transform.Find("town/back"), () =>
        {
            transform.Find("town").gameObject.SetActive(false);
            transform.Find("mapPage").gameObject.SetActive(true);
        });


        // Mail changes refresh the town list only while its tab is selected, since the mail red
        // dots appear on towns and not on field maps.
        EventManager.Add(EventManager.EType.Mail_StateChanged, () =>
        {
            if (group.GetChild(0).GetComponent<Toggle>().isOn)
                loadMainTown();
        });
    }

    void loadMainTown()
    {
        List<GameTown> cfgList = ConfigManager.GetConfigList<GameTown>();
        int index = 0;
        // Read once per refill, so every unlocked town shows the same red-dot state.
        bool hasMail = ServerData.HaveNotTakeMail();
        foreach (var cnf in cfgList)
        {
            // The returned index feeds the next call, so each config entry fills the next slot in
            // order.
            index = UtilsExtend.ReloadViewListWithOldChild(mainTownContent, index, (child) =>
             {
                 child.Find("on").gameObject.SetActive(false);
                 child.SetRedDotOff();
                 // Example: a town with level 10 stays locked while RoleLevel is 8 or 9 and opens
                 // at 10; only unlocked towns can carry the mail dot.
                 if (cnf.level > ServerData.RoleLevel())
                 {
                     child.SetOnLock();
                 }
                 else
                 {
                     if (!hasMail)
                     {
                         child.SetRedDotOff();
                     }
                     else
                     {
                         child.SetOnRedDot();
                     }
                     child.SetLockOff();
                 }
                 Utils.Find<Text>(child, "name").text = cnf.Name;
                 Utils.Btn(child, delegate
                 {
                     // The level is checked again at tap time, because the role may have levelled
                     // since the list was drawn.
                     if (cnf.level > ServerData.RoleLevel())
                     {
                         ExtentOfTips.Fly($"等于不足 {cnf.level}");
                         return;
                     }

                     var gotoTown = transform.Find("town");
                     // curTown must be set before activating, since TownPage builds its tabs from
                     // it in OnEnable.
                     gotoTown.GetComponent<TownPage>().curTown = cnf.Id;
                     gotoTown.gameObject.SetActive(true);
                     transform.Find("mapPage").gameObject.SetActive(false);
                 });
             });
        }
    }

    /// <summary>
    /// The 'on' marker of the map currently in use, kept so a later switch can turn it off without
    /// rescanning the list.
    /// </summary>
    GameObject lastMapOn;
    void loadAll()
    {
        List<MapInfo> cfgList = ConfigManager.GetConfigList<MapInfo>();
        // The first child is the template for extra rows, so the content must already hold at
        // least one child.
        var firstChild = mainTownContent.GetChild(0);
        int index = 0;
        foreach (var cnf in cfgList)
        {
            index = UtilsExtend.ReloadViewListWithOldChild(mainTownContent, index, firstChild, delegate (Transform child)
             {
                 child.SetRedDotOff();
                 var data = ServerData.GetRoleData();

                 // Maps open one past the last beaten: with UnlockMap 3, ids up to 4 are playable
                 // and 5 onward are locked.
                 if (data.UnlockMap + 1 < cnf.Id)
                 {
                     child.SetOnLock();
                 }
                 else
                 {
                     child.SetLockOff();
                 }

                 if (cnf.Id == ServerData.CurMap())
                 {
                     lastMapOn = child.Find("on").gameObject;
                     lastMapOn.SetActive(true);
                 }
                 else
                 {
                     child.Find("on").gameObject.SetActive(false);
                 }

                 Utils.Find<Text>(child, "name").text = cnf.MapName;
                 Utils.Btn(child, delegate
                 {
                     if (ServerData.GetRoleData().UnlockMap + 1 < cnf.Id)
                     {
                         ExtentOfTips.Fly("需要击败上一关BOSS");
                         return;
                     }

                     if (ServerData.CurMap() == cnf.Id) return;

                     ExtentOfTips.Confirm("确定切换挂机地图至" + cnf.MapName + "吗", () =>
                     {
                         LogicService.GetInstance().ChangeMap((LogicSer.ReqChangeMap req) =>
                         {
                             req.MapId = cnf.Id;
                         }, (LogicSer.ResChangeMap res) =>
                         {
                             // Local map state and the marker change only inside the response
                             // callback, not when the request is sent.
                             ServerData.SetMap(cnf.Id);
                             lastMapOn?.SetActive(false);
                             lastMapOn = child.Find("on").gameObject;
                             lastMapOn.SetActive(true);
                             Utils.Find<Toggle>(UIManager.btnGroup, "battleBtn").isOn = true;
                             // Monsters already in the main battle are cleared so the new map's
                             // spawns replace them.
                             BattleAreaManager.GetBattle(LogicSer.BattleType.MainBattle).ClearAllMon(false);
                         });
                     });
                 });
             });
        }
    }
}
