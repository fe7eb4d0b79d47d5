/*
 * Drives a crafting page where up to three package items are picked as materials and sent to the
 * server as a SpecialCombine request. Awake wires the combine and store buttons and builds the
 * recipe list, which also records in itemList every item id used as a recipe material. OnEnable
 * then lists only package items whose ids are in itemList. Picking an item stores its uuid in
 * combineList and redraws the selected slots, and a successful reply clears the selection and
 * reloads the package.
 */
using System.Collections.Generic;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;

public class CombinePage : MonoBehaviour
{
    /// <summary>
    /// Maps item id to the chosen item's uuid; picking another item with the same id replaces the
    /// earlier uuid instead of taking a new slot.
    /// </summary>
    Dictionary<int, long> combineList = new Dictionary<int, long>();
    /// <summary>
    /// Acts as a set of item ids that appear as materials in any recipe; LoadAllCombineList fills
    /// it.
    /// </summary>
    Dictionary<int, bool> itemList = new Dictionary<int, bool>();

    void Awake()
    {
        Utils.Btn(transform.Find("title/btn"), () => {
            if (combineList.Count == 0) {
                ExtentOfTips.Fly("请选择投入材料");
                return;
            }

            LogicService.GetInstance().net.SendAndListen<ReqSpecialCombine, ResSpecialCombine>(LogicSer.MsgId.SpecialCombine, (req) => {
                foreach (var cnf in combineList.Values) {
                    // Only the uuids are sent; the item ids used as keys stay on this page.
                    req.Uid.Add(cnf);
                }
            }, (res) => {
                combineList.Clear();
                FlashCombineList();
                LoadPackage();
            }, true);
        });

        LoadAllCombineList();

        Utils.Btn(transform.Find("store/btn"), () => {
            transform.Find("page").gameObject.SetActive(true);
        });
    }

    private void OnEnable()
    {
        LoadPackage();
    }

    private void FlashCombineList()
    {
        var list = transform.Find("title/List");

        // First hides any item shown in each slot, so slots left over after a removal appear
        // empty.
        list.AllChild((c) => {
            if (c.childCount > 0) {
                c.GetChild(0).gameObject.SetActive(false);
            }

            return true;
        });

        int slot = 0;
        foreach (var val in combineList) {
            Transform trans = list.GetChild(slot);
            ItemSlot ins;
            if (trans.childCount > 0) {
                ins = trans.GetChild(0).GetComponent<ItemSlot>();
            }
            else {
                ins = Instantiate(ResourcesLoader.getItemSlotPrefab(), trans).GetComponent<ItemSlot>();
            }

            ins.Show(val.Key, 1);
            // Clicking a filled slot removes that item and redraws, which moves later picks into
            // earlier slots.
            Utils.Btn(trans, () => {
                combineList.Remove(val.Key);
                FlashCombineList();
            });

            slot++;
        }
    }

    private void LoadPackage()
    {
        var view = transform.Find("store/storeList/Viewport/Content");
        view.CloseAllChild();

        int slot = 0;
        foreach (var item in ServerData.GetRoleData().Package.Items) {
            if (itemList.ContainsKey(item.ItemId)) {
                slot = view.ReloadViewListWithOldChild(slot, ResourcesLoader.getItemSlotPrefab(), (child) => {
                    child.GetComponent<ItemSlot>().Show(item);

                    Utils.Btn(child, () => {
                        // The check counts entries, so once three are picked even an item whose id
                        // is already chosen is refused.
                        if (combineList.Count >= 3) {
                            ExtentOfTips.Fly("已无法继续放入");
                            return;
                        }

                        combineList[item.ItemId] = item.ItemUUID;
                        FlashCombineList();
                    });
                });
            }
        }
    }

    private void LoadAllCombineList()
    {
        var view = transform.Find("page/page/Viewport/Content");

        Utils.Btn(transform.Find("page/bg"), () => {
            transform.Find("page").gameObject.SetActive(false);
        });

        int slot = 0;
        foreach (var cnf in ConfigManager.GetConfigList<SpecialCombine>()) {
            slot = view.ReloadViewListWithOldChild(slot, (child) => {
                Transform rect = child.Find("rect");

                int idx = 0;
                foreach (string dc in cnf.Deduct) {
                    int id, cnt;
                    // Each Deduct entry has the form "id#count": "1001#2" gives id 1001 and count
                    // 2, and a part that fails to parse becomes 0.
                    string[] c = dc.Split('#');
                    int.TryParse(c[0], out id);
                    int.TryParse(c[1], out cnt);

                    itemList[id] = true;

                    idx = rect.ReloadViewListWithOldChild(idx, ResourcesLoader.getItemSlotPrefab(), (itemChild) => {
                        itemChild.GetComponent<ItemSlot>().Show(id, cnt).ClickEventOpenDialog();
                    });
                }

                Transform combine = child.Find("combine");
                // Reuses the reward slot if the child already exists and instantiates one only the
                // first time.
                if (combine.childCount > 0) {
                    combine.GetChild(0).GetComponent<ItemSlot>().Show(cnf.Reward, 1);
                }
                else {
                    Instantiate(ResourcesLoader.getItemSlotPrefab(), combine).GetComponent<ItemSlot>().Show(cnf.Reward, 1).ClickEventOpenDialog();
                }
            });
        }
    }
}
