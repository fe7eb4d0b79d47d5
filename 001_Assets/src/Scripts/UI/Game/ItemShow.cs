/*
 * Provides a popup that shows one or more items as ItemShowCell rows in a horizontal list, plus a
 * static lookup that maps an item id to its EquipType. Start registers the component as the static
 * instance and then hides the popup, so GetInstance returns null until Start has run. OpenDailog
 * resizes the content, fills it and brings the popup to the front.
 */
using UnityEngine;
using LogicSer;
using UnityEngine.UI;

public class ItemShow : MonoBehaviour
{
    /// <summary>
    /// Set only in Start; there is no lazy creation.
    /// </summary>
    private static ItemShow instance;
    private Transform content;

    private void Start()
    {
        instance = this;
        Utils.Btn(transform.Find("bgMask"), () =>
        {
            gameObject.SetActive(false);
        });

        // The popup starts hidden; tapping bgMask hides it again after it has been opened.
        gameObject.SetActive(false);
        content = transform.Find("view/Viewport/Content");
        content.CloseAllChild();
    }

    public static ItemShow GetInstance()
    {
        return instance;
    }

    /// <summary>
    /// Fills the popup with the given items and returns the first cell's script, or null when no
    /// item is passed.
    /// </summary>
    public ItemShowCell OpenDailog(params Item[] list)
    {
        int index = 0;
        ItemShowCell cell = null;
        content.CloseAllChild();
        RectTransform tm = content.GetComponent<RectTransform>();
        // Width grows by 360 per item beyond three: for example, 3 items give 1080 and 5 give
        // 1800, while one or two items give 720.
        if (list.Length > 2)
        {
            tm.sizeDelta = new Vector2(1080 + (list.Length - 3) * 360, 200);
        }
        else
        {
            tm.sizeDelta = new Vector2(720, 200);
        }
        foreach (var item in list)
        {
            // Content's first child is passed as the template for each row, so Content must keep
            // at least one child.
            index = content.ReloadViewListWithOldChild(index, content.GetChild(0), (child) =>
            {
                var script = child.GetComponent<ItemShowCell>();
                // The first row runs while index is still 0 and gets setWearing(false); later rows
                // get true.
                if (index == 0)
                {
                    script.setWearing(false);
                }
                else
                {
                    script.setWearing(true);
                }
                script.ShowEquip(item);
                if (cell == null)
                {
                    cell = script;
                }
            });
        }
        // Moved to the last sibling so that it draws above the other UI under the same parent.
        transform.SetAsLastSibling();
        gameObject.SetActive(true);
        return cell;
    }

    /// <summary>
    /// Maps an item's configured StdMode to an EquipType. A missing config entry, or a StdMode not
    /// listed here, gives ItemTypeRUBBISH.
    /// </summary>
    public static EquipType GetItemType(int itemId)
    {
        var config = extendOfConfig.GetConfigById<PlanTable.Item>(itemId);
        if (config == null)
        {
            return EquipType.ItemTypeRUBBISH;
        }
        switch (config.StdMode)
        {
            case ItemStdMode.药品:
                return EquipType.ItemTypeDRUG;
            case ItemStdMode.功能性道具:
            case ItemStdMode.物品礼盒:
            case ItemStdMode.天赋技能:
                return EquipType.ItemTypeSCROLL;
            case ItemStdMode.普通技能:
            case ItemStdMode.组合技能技能:
                return EquipType.ItemTypeBOOK;
            case ItemStdMode.攻击武器:
            case ItemStdMode.诗词武器:
                return EquipType.ItemTypeWEAPON;
            case ItemStdMode.男衣服:
                return EquipType.ItemTypeCLOTHMAN;
            case ItemStdMode.女衣服:
                return EquipType.ItemTypeCLOTHWOMAN;
            case ItemStdMode.盾牌:
                return EquipType.ItemTypeSHIELD;
            case ItemStdMode.帽子:
                return EquipType.ItemTypeHET;
            case ItemStdMode.面具:
                return EquipType.ItemTypeMASK;
            case ItemStdMode.项链:
            case ItemStdMode.VIP项链:
            case ItemStdMode.元素项链:
                return EquipType.ItemTypeNECKLACE;
            case ItemStdMode.戒指:
            case ItemStdMode.元素戒指:
            case ItemStdMode.特戒:
                return EquipType.ItemTypeRING;
            case ItemStdMode.手镯:
            case ItemStdMode.变身道具:
                return EquipType.ItemTypeHAND;
            case ItemStdMode.坐骑代替物品:
                return EquipType.ItemTypeHorseMedal;
            case ItemStdMode.勋章:
            case ItemStdMode.勋章代替物品:
                return EquipType.ItemTypeMEDAL;
            case ItemStdMode.经验球:
                return EquipType.ItemTypeExpBall;
            case ItemStdMode.回城悬赏武器:
                return EquipType.ItemTypeRecoverRock;
            case ItemStdMode.鞋子:
            case ItemStdMode.天翼鞋子:
                return EquipType.ItemTypeSHOES;
            case ItemStdMode.腰带:
            case ItemStdMode.腰带2:
                return EquipType.ItemTypeBELT;
            case ItemStdMode.宝石:
                return EquipType.ItemTypeJEWEL;
            case ItemStdMode.广播:
                return EquipType.ItemTypeDrum;
            case ItemStdMode.可翻译的衣服:
                return EquipType.ItemTypeFashionCloth;
            case ItemStdMode.可翻译的武器:
                return EquipType.ItemTypeFashionWeapon;
            case ItemStdMode.特殊使用类道具:
                return EquipType.ItemTypeUsable;
            default:
                return EquipType.ItemTypeRUBBISH;
        }
    }
}
