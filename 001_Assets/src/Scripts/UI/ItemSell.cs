/*
 * Runs a panel for per-star equipment auto-recycle settings and bulk selling by star. On start it
 * merges four default options with the role's saved settings and binds each to a toggle and a
 * level input. Any change resends the whole option set to the server. Six buttons, after
 * confirmation, gather the package equipment of one star and sell it in one request.
 */
using LogicSer;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ItemSell : MonoBehaviour
{
    private void Start()
    {
        Utils.Btn(transform.Find("bg"), delegate
        {
            gameObject.SetActive(false);
        });
        // Defaults for stars 0 to 3 give each toggle an option even when the saved settings lack
        // that star.
        Dictionary<int, RecycleOption> dic = new Dictionary<int, RecycleOption>
        {
            { 0, new RecycleOption {Star = 0} },
            { 1, new RecycleOption {Star = 1} },
            { 2, new RecycleOption {Star = 2} },
            { 3, new RecycleOption {Star = 3} }
        };
        ServerData.GetRoleData().Settings.Each(e =>
        {
            // Saved entries replace defaults by star key; a saved star outside 0 to 3 adds an
            // extra entry instead.
            dic[e.Star] = e;
            return true;
        });

        dic.Each((a, v) =>
        {
            SetEquipSellToggle(v.Star.ToString(),
            ()=>LogicService.GetInstance().net.SendAndListen<ReqAutoGameOption, ResAutoGameOption>(MsgId.AutoGameOption, delegate (ReqAutoGameOption req)
            {
                // Sends every option, not just the edited one, by rebuilding the list from the
                // shared dictionary.
                req.Settings = dic.Values.ToList();
            }, delegate (ResAutoGameOption res)
            {

            }),
            v);
            return true;
        });

        Transform btnGroup = transform.Find("page/btnGroup");
        for (int i = 0; i < 6; i++)
        {
            // Copies the loop variable so each button's closure keeps its own star value.
            int index = i;
            Utils.Btn(btnGroup.Find(index.ToString()), () =>
            {
                ExtentOfTips.Confirm($"是否确定出售背包内全部的{index}星装备", () =>
                {
                    List<Item> equips = new List<Item>();

                    ServerData.AllPackageItem(e =>
                    {
                        // Items failing any of these checks are left out of the sale.
                        if (e.ItemType == EquipType.ItemTypeRecoverRock) return true;
                        if (!Extend.IsEquip(e)) return true;
                        if (e.Star != index) return true;
                        if (e.ItemId >= 1293 && e.ItemId <= 1298) return true;//超凡碎片
                        if (e.ItemId == 521 || e.ItemId == 505 || e.ItemId == 489) return true;//连恪钻石宝箱
                        equips.Add(e);
                        return true;
                    });

                    LogicService.GetInstance().net.SendAndListen<ReqUsedItem, ResUsedItem>(MsgId.UsedItem, req =>
                    {
                        req.List = equips;
                        req.UseType = 2;
                    }, res =>
                    {
                        ExtentOfTips.Fly("出售成功");
                        // The null-conditional skips the refresh when the package UI is not found.
                        UIManager.GetUI<RolePackage>(UIManager.UIType.RolePackage)?.Show();
                        gameObject.SetActive(false);
                    });

                });
            });
        }
    }

    private void SetEquipSellToggle(string path, System.Action onCall, RecycleOption option)
    {
        Toggle toggle = Utils.Find<Toggle>(transform.Find("page/sellLayout"), path);
        toggle.isOn = option.On;
        toggle.onValueChanged.AddListener(val =>
        {
            // The option is the same object stored in the dictionary, so the next request carries
            // this change.
            option.On = val;
            onCall?.Invoke();
        });
        InputField input = Utils.Find<InputField>(toggle.transform, "InputField");
        input.text = option.MinLevel.ToString();

        input.onEndEdit.AddListener(str =>
        {
            // On a parse failure MinLevel keeps its old value and no request is sent.
            if (int.TryParse(str, out var value))
            {
                option.MinLevel = value;
                onCall?.Invoke();
            }
            else
            {
                ExtentOfTips.Fly("输入有误");
            }
        });
    }
}
