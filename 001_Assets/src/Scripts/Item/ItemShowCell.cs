/*
 * Shows the detail view for one inventory item: its name, level requirement, description and
 * grouped attribute panels, plus a row of action buttons. ShowEquip only stores the item, and the
 * view is filled when the component is enabled, so callers must call ShowEquip before activating
 * the object. Consumable item types fill only the text fields, while equipment also fills the
 * base, strengthen, super and element attribute panels. Buttons built through AddBtnEvent are kept
 * in a shared dictionary, and OnDisable clears them, restores the default height and reactivates
 * every panel that OnEnable hid.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using LogicSer;
using UnityEngine.Events;

/// <summary>
/// Item 的显示细节，单独设置组件，方便维护
/// </summary>
public class ItemShowCell : MonoBehaviour
{

    /// <summary>
    /// Height restored to the RectTransform in OnDisable; curHeigh starts at this value and is only
    /// reset to it there.
    /// </summary>
    readonly static float normalSize = 1030;//带下方操作区的屏幕高度

    private Text itemName;
    private Text itemNeed;
    private Text itemDesc;

    private Text equipLevelText;

    private Transform baseAttributeContent;
    private Transform superAttributeContent;
    private Transform strengthAttributeContent;
    GameObject baseAttribute;
    GameObject superAttribute;
    GameObject strengthenAttribute;
    Transform btnGroup;

    Item equip;

    GameObject elementAttribute;
    Transform elementAttributeContent;

    void Awake()
    {
        // Awake caches child lookups by path, so renaming any of these children in the prefab
        // breaks the matching field.
        itemName = Utils.Find<Text>(transform, "name");
        itemNeed = Utils.Find<Text>(transform, "level");
        btnGroup = transform.Find("btnGroup");
        itemDesc = Utils.Find<Text>(transform, "desc/Content/Text");

        var attributeContent = transform.Find("attributeContent");
        baseAttribute = attributeContent.Find("attribute1").gameObject;
        strengthenAttribute = attributeContent.Find("attribute2").gameObject;
        superAttribute = attributeContent.Find("attribute3").gameObject;
        elementAttribute = attributeContent.Find("attribute4").gameObject;

        baseAttributeContent = attributeContent.Find("attribute1/Content");
        strengthAttributeContent = attributeContent.Find("attribute2/Content");
        superAttributeContent = attributeContent.Find("attribute3/Content");
        elementAttributeContent = attributeContent.Find("attribute4/Content");

        equipLevelText = Utils.Find<Text>(attributeContent, "attribute2/Text");

    }
    void closePage(GameObject page)
    {
        page.gameObject.SetActive(false);
    }

    /// <summary>
    /// Keyed by the callback, so adding the same delegate twice makes Dictionary.Add throw.
    /// </summary>
    Dictionary<UnityAction, string> actionList = new Dictionary<UnityAction, string>();

    /// <summary>
    /// Each call rebuilds every button from the whole dictionary rather than appending one, so
    /// earlier buttons keep their labels and actions.
    /// </summary>
    public void AddBtnEvent(UnityAction action,string btnName)
    {
        actionList.Add(action,btnName);
        var index = 0;
        // The first child is captured as the template before CloseAllChild, so btnGroup must have
        // at least one child.
        var defaultTrans = btnGroup.GetChild(0);
        btnGroup.CloseAllChild();
        foreach (var item in actionList)
        {
            index = btnGroup.ReloadViewListWithOldChild(index, defaultTrans,child =>
            {

                Utils.Find<Text>(child, "val").text = item.Value;
                // The click first hides the ItemShow singleton, which fires OnDisable here and
                // clears actionList, then runs the stored action.
                child.Btn(()=> {

                    ItemShow.GetInstance().gameObject.SetActive(false);
                    item.Key?.Invoke();
                });
            });
        }
    }

    
    public void setWearing(bool wearing)
    {
        transform.Find("wearing").gameObject.SetActive(wearing);
    }
    float curHeigh = normalSize;

    public void ShowEquip(Item item)
    {
        // Only stores the item, and the display is built in OnEnable.
        equip = item;
    }

    //显示一个装备信息
    private void OnEnable()
    {
        // Nothing is drawn until ShowEquip has supplied an item.
        if (equip == null) return;
        var item = extendOfConfig.GetConfigById<PlanTable.Item>(equip.ItemId);
        var txt = item.Name;
        if (equip.Level > 0)
        {
            equipLevelText.GetComponent<Text>().text = string.Format("+{0}", equip.Level);
        }
        itemName.text = txt;
        if (equip.IsEquip())
        {
            // Equipment colours its name by the instance's own Star value, while other items use
            // the Star value from the config row.
            itemName.color = Extend.StarColor(equip.Star);
        }
        else
        {
            itemName.color = Extend.StarColor(item.Star); 
        }

        itemDesc.text = string.Format("出售价格:{0}\n{1}", item.Price, item.Desc);

        // Types ordered at or after ItemTypeBOOK are treated as non-equipment, so all four
        // attribute panels are hidden and only text is shown.
        if (equip.ItemType >= EquipType.ItemTypeBOOK)
        {
            closePage(baseAttribute);
            closePage(superAttribute);
            closePage(strengthenAttribute);
            closePage(elementAttribute);
            switch (equip.ItemType)
            {
                case EquipType.ItemTypeBOOK:
                    itemNeed.text = string.Format("需求等级:{0}", item.NeedLevel);
                    break;
                case EquipType.ItemTypeRecoverRock:
                    itemNeed.text = string.Format("需求等级:{0}", item.NeedLevel);
                    itemDesc.text += string.Format("\n血量恢复{0}/s\n魔法恢复{1}/s",item.Ac, item.Ac2);
                    break;
                case EquipType.ItemTypeDRUG:
                    // The first '#'-separated field of Shape picks the wording: "1" is an instant
                    // heal with a 5-second cooldown, "0" is healing over time, and anything else
                    // is an instant heal with a 0.5-second cooldown.
                    var isRatio = item.Shape.Split('#');
                    if (isRatio[0] == "1")
                    {
                        itemDesc.text += string.Format("\n立即恢复\n{1}{2}",
                            isRatio
                            , item.Ac > 0 ? string.Format("{0}血量\n", item.Ac) : ""
                            , item.Ac2 > 0 ? string.Format("{0}蓝量 5秒冷却", item.Ac2) : ""
                            );
                    }
                    else if (isRatio[0] == "0")
                    {
                        // Spreads the total over 5 seconds, so Ac = 100 is shown as 20 per second.
                        itemDesc.text += string.Format("\n{1}{2}{3}",
                        isRatio
                        , item.Ac > 0 ? string.Format("血量恢复{0}/s\n", item.Ac / 5) : ""
                        , item.Ac2 > 0 ? string.Format("魔法恢复{0}/s", item.Ac2 / 5) : ""
                        ,"\n共5秒");
                    }
                    else
                    {
                        itemDesc.text += string.Format("\n立即恢复\n{1}{2}",
                    isRatio
                    , item.Ac > 0 ? string.Format("{0}血量\n", item.Ac) : ""
                    , item.Ac2 > 0 ? string.Format("{0}蓝量 0.5秒冷却", item.Ac2) : ""
                    );
                    }
                    break;
                default:
                    // Other non-equipment types show no level requirement.
                    itemNeed.text = "";
                    break;
            }
        }
        else
        {
            itemNeed.text = string.Format("需求等级:{0}", item.NeedLevel);
            var data = new Attribute();
            // data starts from the config's base stats, is then scaled by strengthening, and
            // finally has item.Attribute added at 217.
            Extend.ReadItemCnf(data, item);
            if (equip.Level > 0)
            {
                //自带的加成
                var levelAdd = new Attribute();
                var itemAdd = PlanTable.ConfigManager.GetConfigById<PlanTable.EquipStrengthUp>(equip.Level);
                // These four types have their attack range scaled and all other equipment has its
                // defence scaled, each by 2% per level. At level 5, Atkmin 200 becomes 200 * 110 /
                // 100 = 220.
                if (equip.ItemType == EquipType.ItemTypeCLOTHMAN || equip.ItemType == EquipType.ItemTypeFashionWeapon
                    || equip.ItemType == EquipType.ItemTypeRING || equip.ItemType == EquipType.ItemTypeNECKLACE)
                {
                    data.Atkmin = data.Atkmin * (100 + equip.Level * 2) / 100;
                    data.Atkmax = data.Atkmax * (100 + equip.Level * 2) / 100;
                    //成功奖励
                    levelAdd.Add(itemAdd.Success);
                }
                else
                {
                    data.Defmin = data.Defmin * (100 + equip.Level * 2) / 100;
                    data.Defmax = data.Defmax * (100 + equip.Level * 2) / 100;
                    // Both branches add the Success bonus from the EquipStrengthUp row whose id is
                    // the item level.
                    levelAdd.Add(itemAdd.Success);
                }
                //能量加成

                foreach (var entry in equip.StrengthAttribute)
                {
                    // A zero entry marks an empty slot and is skipped. Every other entry is looked
                    // up as an EquipSuperBuff id.
                    if (entry != 0)
                    {
                        var cell = PlanTable.ConfigManager.GetConfigById<PlanTable.EquipSuperBuff>(entry);
                        levelAdd.Add(cell.Entry);
                    }
                }

                // The first child of the content is passed as the row template for the strengthen
                // panel.
                extendItemShowCell.PutAttributeInContentView2(strengthAttributeContent, strengthAttributeContent.GetChild(0), levelAdd);
            }
            else if (item.StdMode == 38)
            {
                Attribute amplificationEntry = new Attribute();
                amplificationEntry.Add(item.Amplification);
                // The strengthen panel is reused here to show the config's Amplification list, and
                // it is hidden when that list is null or empty.
                if (item.Amplification == null || item.Amplification.Count == 0)
                {
                    closePage(strengthenAttribute);
                }
                else
                    extendItemShowCell.PutAttributeInContentView2(strengthAttributeContent, strengthAttributeContent.GetChild(0), amplificationEntry);
            }
            else
                closePage(strengthenAttribute);

            data.Add(item.Attribute);

            extendItemShowCell.PutAttributeInContentView(baseAttributeContent, baseAttributeContent.GetChild(0), data);

            // A null AttributeSuper hides the super panel, and an empty element map hides the
            // element panel.
            if (equip.AttributeSuper != null)
            {
                extendItemShowCell.PutAttributeInContentView(superAttributeContent, superAttributeContent.GetChild(0), equip.AttributeSuper);
            }
            else
            {
                closePage(superAttribute);
            }
            if (equip.ElementAttribute.Count != 0)
            {
                extendItemShowCell.PutElementAttributeInContentView(elementAttributeContent, elementAttributeContent.GetChild(0),
                    equip.ElementAttribute.ToDictionary(i => i.Key, v => v.Value));
            }
            else
                closePage(elementAttribute);
        }
    }

    private void OnDisable()
    {
        // The button map lives only while the view is shown, so any actions have to be added again
        // after each activation.
        btnGroup.CloseAllChild();
        actionList.Clear();

        curHeigh = normalSize;
        var trans = GetComponent<RectTransform>();
        var sizeDelta = trans.sizeDelta;
        sizeDelta.y = curHeigh;
        trans.sizeDelta = sizeDelta;

        // Reactivates every panel so that the next OnEnable starts with them visible and hides
        // only the ones that item does not use.
        baseAttribute.SetActive(true);
        superAttribute.SetActive(true);
        strengthenAttribute.SetActive(true);
        elementAttribute.SetActive(true);
    }
}
