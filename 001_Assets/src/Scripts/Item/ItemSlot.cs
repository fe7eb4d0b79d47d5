/*
 * Drives one item cell in the UI. Show fills the cell from a LogicSer.Item, from an item id and
 * count, or from an "id#count" string, and the Set* methods then change its tint, check mark, sell
 * mark and size. On the first Show, get() finds the child Image and Text components by path and
 * caches them. The other members read those cached fields, so Show must run before them. The item
 * last accepted by Show is kept so GetItem and the click handler can reach it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using PlanTable;
using LogicSer;

public class ItemSlot : MonoBehaviour
{
    private Image bgImg;
    private Image itemImg;
    private Text count;
    private Text itemName;
    private Text markText;
    private bool get_;
    private GameObject check;
    private GameObject sellMark;
    /// <summary>
    /// Set only when Show accepts an item. A rejected item leaves the previous one here.
    /// </summary>
    private LogicSer.Item thisItem;
    public LogicSer.Item GetItem()
    {
        return thisItem;
    }
    /// <summary>
    /// The lookups run once. After that the get_ flag makes every later call return at once, so the
    /// child paths img, count, bg, check, name and page, plus takeMark/Text under page, must
    /// already exist when Show first runs.
    /// </summary>
    private void get()
    {
        if (get_)
        {
            return;
        }
        get_ = true;
        itemImg = Utils.Find<Image>(transform, "img");
        count = Utils.Find<Text>(transform, "count");
        bgImg = Utils.Find<Image>(transform, "bg");
        check = transform.Find("check").gameObject;
        itemName = Utils.Find<Text>(transform, "name");
        sellMark = transform.Find("page").gameObject;
        markText = Utils.Find<Text>(sellMark, "takeMark/Text");
    }
    private static Color blackColor = Utils.HexToColor("00005055");

    public ItemSlot Show(LogicSer.Item item)
    {
        get();
        // Resets the tint, check mark, name and sell mark first, so a reused cell keeps none of
        // the last item's look.
        SetWhite();
        SetCheck(false);
        gameObject.SetActive(true);
        itemName.text = "";
        sellMark.SetActive(false);
        // A null item or a count of zero or less hides the cell and leaves thisItem unchanged.
        if (item == null || item.Count <= 0)
        {
            gameObject.SetActive(false);
            LoggerHelper.Error("item is null");
            return this;
        }
        this.thisItem = item;
        var cnf = item.ItemId.GetConfigById<PlanTable.Item>();
        // With no config row the cell stays visible with an empty name, while the count text and
        // sprite keep whatever they last showed.
        if (cnf == null)
        {
            return this;
        }
        itemName.text = cnf.Name;
        if (item.ChangeType == ChangeType.Cover)
        {
            sellMark.SetActive(true);
        }
        // A count of 1 shows no number. A larger count such as 25 is formatted by
        // UtilsExtend.NumShow.
        this.count.text = item.Count > 1 ? UtilsExtend.NumShow(item.Count) : "";

        bool isEquip = item.IsEquip();
        // Equipment is coloured by its own Star value and anything else by the config's Star. The
        // name then copies the background colour.
        if (isEquip)
        {
            bgImg.color = Extend.StarColor(item.Star);
        }
        else
        {
            bgImg.color = Extend.StarColor(cnf.Star);
        }
        itemName.color = bgImg.color;

        this.itemImg.sprite = ResourcesLoader.LoadItemImg(item.ItemId);
        return this;
    }
    /// <summary>
    /// 设置名字状态
    /// </summary>
    /// <param name="active"></param>
    public void SetNameText(bool active)
    {
        itemName.gameObject.SetActive(active);
    }
    public ItemSlot Show(int itemId, long itemCnt = 1)
    {
        Show(new LogicSer.Item()
        {
            ItemId = itemId,
            Count = itemCnt,
            ItemType = ItemShow.GetItemType(itemId)
        });
        return this;
    }
    /// <summary>
    /// 以 str 为物品展示
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public ItemSlot Show(string str)
    {
        // Expects exactly two parts. "1001#5" shows id 1001 with count 5. A failed parse yields 0,
        // and a count of 0 then makes Show hide the cell.
        var params_ = str.Split('#');

        if (params_.Length != 2)
        {
            Debug.LogError("err data " + str);
            gameObject.SetActive(false);
            return this;
        }
        int.TryParse(params_[0], out var id);
        int.TryParse(params_[1], out var cnt);
        Show(id, cnt);

        return this;
    }



    public ItemSlot ClickEventOpenDialog()
    {
        // The lambda reads thisItem at click time, so it opens the item last accepted by Show.
        Utils.Btn(transform, () =>
        {
            thisItem.OpenDialog();
        });
        return this;
    }
    /// <summary>
    /// 是否要出卖
    /// </summary>
    /// <param name="show"></param>
    public void SetTakeMark(bool show)
    {
        sellMark.gameObject.SetActive(show);
    }

    public void SetMarkTipsText(string tips)
    {
        this.markText.text = tips;
    }
    /// <summary>
    /// 设置一个小勾
    /// </summary>
    /// <param name="check"></param>
    public void SetCheck(bool check)
    {
        this.check.SetActive(check);
    }
    public void SetWhite()
    {
        itemName.color = Color.white;
        itemImg.color = Color.white;
    }
    public void SetYellow()
    {
        itemName.color = Color.yellow;
    }
    public ItemSlot SetBlack()
    {
        itemName.color = blackColor;
        itemImg.color = blackColor;
        return this;
    }
    public ItemSlot SetSize()
    {
        // With no parent the size is left as it is. Otherwise the cell takes the parent's rect
        // size.
        if (transform.parent == null)
        {
            return this;
        }
        RectTransform parent = transform.parent.GetComponent<RectTransform>();
        transform.GetComponent<RectTransform>().sizeDelta = parent.rect.size;
        return this;
    }

    public ItemSlot SetSize(int x, int y)
    {
        transform.GetComponent<RectTransform>().sizeDelta = new Vector2(x, y);
        return this;
    }
    public ItemSlot SetSize(Vector2 size)
    {
        transform.GetComponent<RectTransform>().sizeDelta = size;
        return this;
    }
    /// <summary>
    /// 注意不是 锚点
    /// </summary>
    /// <param name="size"></param>
    /// <returns></returns>
    public ItemSlot ResetSmallSize(int size)
    {
        var small = new Vector2(size, size);
        GetComponent<RectTransform>().sizeDelta = small;
        return this;
    }

}
