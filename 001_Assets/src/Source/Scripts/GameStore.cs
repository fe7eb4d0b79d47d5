/*
 * Shows spend-milestone rewards in an endless scroll whose rows cycle through the Kejin config
 * list. A reward is marked as reached once the role's total diamond spend meets that milestone.
 * The spend total label refreshes each time the page is enabled.
 */
using LogicSer;
using Mopsicus.InfiniteScroll;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;



public class GameStore : MonoBehaviour
{
    EndlessScroll scroll;
    private void Awake()
    {
        Utils.Btn(transform.Find("bg"), () =>
        {
            gameObject.SetActive(false);
        });
        Utils.Btn(transform.Find("page/back"), () =>
        {
            gameObject.SetActive(false);
        });

        var cnfList = ConfigManager.GetConfigList<Kejin>();
        var cnfCnt = cnfList.Count;

        // Fixed copy of the config count used for wrapping rows, since cnfCnt itself grows on
        // every pull.
        var tmpCnt = cnfCnt;
        scroll = Utils.Find<EndlessScroll>(transform, "page/totalDiamond");
        scroll.OnFill = (int offset, GameObject child) =>
          {
              // Example: with 5 configs, row offset 7 shows config 2.
              int index = offset % tmpCnt;
              AccountInfo roleData = ServerData.GetRoleData();
              var cnf = cnfList[index];

              Transform itemParent = Utils.Find(child, "item");

              Utils.Find<Text>(child, "title").text = $"消费元宝满{cnf.Spend}可获得";

              int index1 = 0;
              // A milestone counts as reached when spend is equal or greater; e.g. Spend 100 with
              // DiamondUseCnt 100 marks every reward in that row.
              bool result = cnf.Spend <= roleData.DiamondUseCnt;
              foreach (var item in cnf.Reward)
              {
                  index1 = UtilsExtend.ReloadViewListWithOldChild(itemParent, index1,
                      ResourcesLoader.getItemSlotPrefab(), delegate (Transform cell)
                      {
                          var slot = cell.GetComponent<ItemSlot>();
                          slot.Show(item);
                          slot.SetTakeMark(result);
                          slot.SetMarkTipsText("已领取");
                      });
              }
          };

        scroll.OnHeight = delegate (int _)
        {
            return 160;
        };




        scroll.OnPull = (EndlessScroll.Direction d) =>
        {
            // Each pull raises the row count by one, so the list keeps extending while rows repeat
            // through the modulo.
            scroll.ApplyDataTo(++cnfCnt, 1, d);
        };


        scroll.InitData(cnfCnt);
    }

    private void OnEnable()
    {
        Utils.Find<Text>(transform, "page/chargeInfo").text = "当前元宝消费:" + ServerData.GetRoleData().DiamondUseCnt.NumShowChinese();
    }
}
