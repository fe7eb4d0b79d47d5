/*
 * Keeps the game options in static fields: InitData restores them from PlayerCache, and the page's
 * controls update them and write them back whenever they change. InitData also schedules four
 * tasks through UIManager.NewRoundTask, one each for HP and MP in the instance battle and in the
 * main battle. When auto-use is on and the player's share of that resource is below the set
 * percentage, each task asks the server to use the chosen drug and raises DrugChange on reply.
 * Start wires the buttons, volume slider, toggles and quality choice, then calls mpSetting and
 * hpSetting to bind the drug rows. The tasks read the statics on every run, so changes made on the
 * page apply at the next check.
 */
using LogicSer;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class OptionPage : MonoBehaviour
{
    /// <summary>
    /// Static so they can be read without an instance; they hold type defaults (false, 0) until
    /// InitData runs, and Start shows whatever they hold at that moment.
    /// </summary>
    public static bool skillEffect;
    public static bool itemDropText;
    public static bool dmgText;
    public static bool hpAutoSwitch;
    public static bool mpAutoSwitch;
    /// <summary>
    /// Threshold percentages; the rate fields' edit handlers keep them between 5 and 95.
    /// </summary>
    public static double hpRate;
    public static double mpRate;
    /// <summary>
    /// Item ids of the chosen drugs; 0 means none is chosen and shows an empty name.
    /// </summary>
    public static int hpItemId;
    public static int mpItemId;
    public static long hpDrugTimeMills;
    public static long mpDrugTimeMills;
    /// <summary>
    /// Remaining battle speed-ups; each watched ad adds 2, and the new total is saved under its
    /// cache key.
    /// </summary>
    public static int battleFastTimes;
    public static void InitData()
    {
        // Each key falls back to a default when it was never stored: texts and effects on, both
        // thresholds 95, auto-use off, no drug chosen and no speed-ups.
        battleFastTimes = PlayerCache.HasKey("战斗加速") ? PlayerCache.RestoreInUnity<int>("战斗加速") : 0;
        itemDropText = PlayerCache.HasKey("掉落文字") ? PlayerCache.RestoreInUnity<bool>("掉落文字") : true;
        dmgText = PlayerCache.HasKey("dmgTextBtn") ? PlayerCache.RestoreInUnity<bool>("dmgTextBtn") : true;
        skillEffect = PlayerCache.HasKey("skillEffect") ? PlayerCache.RestoreInUnity<bool>("skillEffect") : true;
        hpRate = PlayerCache.HasKey("血药百分比") ? PlayerCache.RestoreInUnity<double>("血药百分比") : 95;
        mpRate = PlayerCache.HasKey("蓝药百分比") ? PlayerCache.RestoreInUnity<double>("蓝药百分比") : 95;
        hpAutoSwitch = PlayerCache.HasKey("自动血药") ? PlayerCache.RestoreInUnity<bool>("自动血药") : false;
        mpAutoSwitch = PlayerCache.HasKey("自动蓝药") ? PlayerCache.RestoreInUnity<bool>("自动蓝药") : false;
        hpItemId = PlayerCache.HasKey("血药") ? PlayerCache.RestoreInUnity<int>("血药") : 0;
        mpItemId = PlayerCache.HasKey("蓝药") ? PlayerCache.RestoreInUnity<int>("蓝药") : 0;

        // The four tasks differ only in the switch checked, the battle type looked up, the HP or
        // MP values compared and the drug id used.
        UIManager.NewRoundTask(5000, (_) =>
        {
            if (!hpAutoSwitch)
                return;

            // Returns without action when no instance battle exists or the player's role is not on
            // its map.
            var battle = BattleAreaManager.GetBattle(BattleType.InstanceBattle);
            if (battle == null)
                return;

            var role = battle.FindRoleInMap(ServerData.GetRoleUid());
            if (role == null)
                return;

            // The percent is Hp*100/MaxHp; with Hp 450 and MaxHp 1000 it is 45, which is under a
            // rate of 50, so a drug is requested if at least one stack of the chosen item is held.
            if (role.roleNetBean.Hp * 100 / role.roleNetBean.MaxHp < hpRate && ServerData.GetItemByItemId(hpItemId).Count > 0)
            {
                LogicService.GetInstance().net.SendAndListen<ReqBattleQuickDrug, ResBattleQuickDrug>(MsgId.BattleQuickDrug, (req) =>
                {
                    // The item list is looked up again when the request is built, and the first
                    // stack found is sent.
                    req.ItemUid = ServerData.GetItemByItemId(hpItemId)[0].ItemUUID;
                    req.Tp = BattleType.InstanceBattle;
                }, (res) =>
                {
                    // Raised only after the server answers, so listeners react to a confirmed drug
                    // use.
                    EventManager.Invoke(EventManager.EType.DrugChange);
                });
            }
        });

        // Same HP check as above, for the main battle.
        UIManager.NewRoundTask(5000, (_) =>
        {
            if (!hpAutoSwitch)
                return;

            var battle = BattleAreaManager.GetBattle(BattleType.MainBattle);
            if (battle == null)
                return;

            var role = battle.FindRoleInMap(ServerData.GetRoleUid());
            if (role == null)
                return;

            if (role.roleNetBean.Hp * 100 / role.roleNetBean.MaxHp < hpRate && ServerData.GetItemByItemId(hpItemId).Count > 0)
            {
                LogicService.GetInstance().net.SendAndListen<ReqBattleQuickDrug, ResBattleQuickDrug>(MsgId.BattleQuickDrug, (req) =>
                {
                    req.ItemUid = ServerData.GetItemByItemId(hpItemId)[0].ItemUUID;
                    req.Tp = BattleType.MainBattle;
                }, (res) =>
                {
                    EventManager.Invoke(EventManager.EType.DrugChange);
                });
            }
        });

        // MP counterpart of the HP tasks, for the instance battle.
        UIManager.NewRoundTask(5000, (_) =>
        {
            if (!mpAutoSwitch) return;

            var battle = BattleAreaManager.GetBattle(BattleType.InstanceBattle);
            if (battle == null)
                return;

            var role = battle.FindRoleInMap(ServerData.GetRoleUid());
            if (role == null)
                return;

            // With Mp 90 and MaxMp 300 the percent is 30, so any rate above 30 triggers a request.
            if (role.roleNetBean.Mp * 100 / role.roleNetBean.MaxMp < mpRate && ServerData.GetItemByItemId(mpItemId).Count > 0)
            {
                LogicService.GetInstance().net.SendAndListen<ReqBattleQuickDrug, ResBattleQuickDrug>(MsgId.BattleQuickDrug, (req) =>
                {
                    req.ItemUid = ServerData.GetItemByItemId(mpItemId)[0].ItemUUID;
                    req.Tp = BattleType.InstanceBattle;
                }, (res) =>
                {
                    EventManager.Invoke(EventManager.EType.DrugChange);
                });
            }
        });

        // MP check for the main battle.
        UIManager.NewRoundTask(5000, (_) =>
        {
            if (!mpAutoSwitch) return;

            var battle = BattleAreaManager.GetBattle(BattleType.MainBattle);
            if (battle == null)
                return;

            var role = battle.FindRoleInMap(ServerData.GetRoleUid());
            if (role == null)
                return;

            if (role.roleNetBean.Mp * 100 / role.roleNetBean.MaxMp < mpRate && ServerData.GetItemByItemId(mpItemId).Count > 0)
            {
                LogicService.GetInstance().net.SendAndListen<ReqBattleQuickDrug, ResBattleQuickDrug>(MsgId.BattleQuickDrug, (req) =>
                {
                    req.ItemUid = ServerData.GetItemByItemId(mpItemId)[0].ItemUUID;
                    req.Tp = BattleType.MainBattle;
                }, (res) =>
                {
                    EventManager.Invoke(EventManager.EType.DrugChange);
                });
            }
        });

    }
    void Start()
    {
        var net = LogicService.GetInstance().net;

        // A click on the backdrop hides the whole options panel.
        Utils.Btn(transform.Find("bg"), () =>
        {
            gameObject.SetActive(false);
        });
        // content
        var page = transform.Find("page");

        //排行榜
        var rankBtn = page.Find("rankBtn");
        Utils.Btn(rankBtn, () =>
        {
            transform.Find("rank").gameObject.SetActive(true);
        });
        UIManager.GetInstance().CheckUnlockSystem(rankBtn, UIManager.SystemType.RankSys, true);

        //设置激活码
        Utils.Btn(page.Find("cdKey/btn"), () =>
        {
            var val = Utils.Find<InputField>(page, "cdKey/val").text;
            // Rejects an empty code or one over 100 characters before anything is sent.
            if (string.IsNullOrEmpty(val) || val.Length > 100)
            {
                ExtentOfTips.Fly("无效激活码");
                return;
            }
            // The send comes first and the reply handler is registered after it; the reply's item
            // list is merged into ServerData before the reward window shows it.
            net.SendDataToServer<ReqCdKeyReward>(MsgId.CdKeyReward, (req) =>
            {
                req.Key = val;
            });
            net.RegistFunc<ResCdKeyReward>(MsgId.CdKeyReward, (res) =>
            {
                ServerData.ReadItemChange(res.List);
                TipsManager.GetInstance().ItemShowWindows(res.List, "获得奖励");
            });
        });

        //退出
        Utils.Btn(page.Find("exit"), () =>
        {
            ServerData.QuitGame();
        });

        //关闭游戏音效：
        var sound = Utils.Find<Slider>(page, "closeSound/sound");
        sound.minValue = 0.0f;
        sound.maxValue = 1.0f;
        // The volume is stored as a double, so it is read as a double and cast to float; when
        // never stored it is 1.0, full volume.
        AudioListener.volume = PlayerCache.HasKey("gameVolume") ? (float)PlayerCache.RestoreInUnity<double>("gameVolume") : 1.0f;
        sound.value = AudioListener.volume;
        sound.onValueChanged.AddListener((val) =>
        {
            AudioListener.volume = val;
            // The volume is saved on every slider move, not only when the drag is released.
            PlayerCache.StoreInUnity("gameVolume", (double)val);
        });

        // skill
        var skillEffectToggle = Utils.Find<Toggle>(page, "closeSkillEffect");
        // The listener is added before isOn is set, so setting isOn from the static fires it when
        // the value differs and writes that same value back to the cache.
        skillEffectToggle.onValueChanged.AddListener((val) =>
        {
            skillEffect = val;
            PlayerCache.StoreInUnity("skillEffect", val);
        });
        skillEffectToggle.isOn = skillEffect;


        // dmage text
        var dmageTextToggle = Utils.Find<Toggle>(page, "closeDmageText");
        dmageTextToggle.onValueChanged.AddListener((val) =>
        {
            PlayerCache.StoreInUnity("dmgTextBtn", val);
            dmgText = val;
        });
        dmageTextToggle.isOn = dmgText;

        // drop text
        var dropTextToggle = Utils.Find<Toggle>(page, "dropText");
        dropTextToggle.onValueChanged.AddListener((val) =>
        {
            PlayerCache.StoreInUnity("掉落文字", val);
            itemDropText = val;
        });
        dropTextToggle.isOn = itemDropText;
        //画面质量
        var qualityWin = Utils.Find<Toggle>(page, "qualitySetting/high");
        // Chooses quality level 5 or 1 by its index in the project's QualitySettings list;
        // targetFrameRate -1 is set in both cases.
        UnityAction<bool> set = (high) =>
        {
            if (high)
            {
                QualitySettings.SetQualityLevel(5);
                Application.targetFrameRate = -1;
            }
            else
            {
                QualitySettings.SetQualityLevel(1);
                Application.targetFrameRate = -1;
            }
        };
        var qualityHigh = PlayerCache.RestoreInUnity<bool>("qualitySet");
        // The stored choice is applied here, so it takes effect even if the toggle is never
        // touched.
        set.Invoke(qualityHigh);
        qualityWin.onValueChanged.AddListener((val) =>
        {
            set.Invoke(val);
            PlayerCache.StoreInUnity("qualitySet", val);
        });
        qualityWin.isOn = qualityHigh;
        mpSetting();
        hpSetting();

        // When ZeroTime_Out fires, the remaining ad count is set back to 12.
        EventManager.Add(EventManager.EType.ZeroTime_Out, () =>
        {
            ServerData.GetRoleData().LeftGoldAdTimes = 12;
        });

        Utils.Btn(transform.Find("page/adFast"), () =>
        {
            var role = ServerData.GetRoleData();
            //广告戳
            ExtentOfTips.Confirm($"观看广告可以5个积分和两次战斗加速机会，共剩余{role.LeftGoldAdTimes}次", () =>
            {
                // The speed-ups are granted and saved locally as soon as the ad finishes; only
                // after that is the server told, and the remaining ad count drops when it replies.
                UIManager.GetInstance().GetAd(() =>
                {
                    battleFastTimes += 2;
                    PlayerCache.StoreInUnity("战斗加速", battleFastTimes);
                    ExtentOfTips.Alert($"当前加速战斗剩余次数:{battleFastTimes}");
                    LogicService.GetInstance().net.SendAndListen<ReqWatchAd, ResWatchAd>(MsgId.WatchAd, res =>
                    {
                        role.LeftGoldAdTimes--;
                    }, true);

                }, (err) => { ExtentOfTips.Alert(err); });
            }, null);
        });

    }

    void mpSetting()
    {
        var MpPage = transform.Find("page/DrugContent/mpRecover");
        //比例
        var rateText = Utils.Find<InputField>(MpPage, "Rate");
        rateText.text = $"{mpRate}%";
        // On end of edit, "30%" or " 30 " parses to 30, while text that does not parse as an
        // integer, such as "30.5", becomes 5. Values above 95 or below 5 are clamped to that bound
        // with a tip. Only an in-range value is saved, so "120%" shows 95 but the cache keeps the
        // old value. An unparsable entry does become 5, which is in range and is therefore saved.
        rateText.onEndEdit.AddListener((str) =>
        {
            if (int.TryParse(str.Trim().TrimEnd('%'), out var val))
                mpRate = val;
            else
                mpRate = 5;

            if (mpRate > 95)
            {
                mpRate = 95;
                ExtentOfTips.Fly("最高设置到95%");
            }
            else if (mpRate < 5)
            {
                mpRate = 5;
                ExtentOfTips.Fly("最低设置到5%");
            }
            else
            {
                PlayerCache.StoreInUnity("蓝药百分比", mpRate);
            }
            rateText.text = $"{mpRate}%";
        });
        //名字
        var drugName = Utils.Find<Text>(MpPage, "Name");
        // A configured id with no config entry leaves the label text as it was.
        if (mpItemId == 0)
        {
            drugName.text = "";
        }
        else
        {
            var cell = extendOfConfig.GetConfigById<PlanTable.Item>(mpItemId);
            if (cell != null)
                drugName.text = cell.Name;
        }
        Utils.Btn(MpPage.Find("setBtn"), () =>
        {

            // The candidates are drugs in the bag whose config has a positive Ac2 and an empty
            // Shape.
            List<Item> itemList = new List<Item>();
            ServerData.AllPackageItem((item) =>
            {
                if (item.ItemType == EquipType.ItemTypeDRUG)
                {
                    var cell = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                    if (cell.Ac2 > 0 && cell.Shape == "")
                    {
                        itemList.Add(item);
                    }
                }
                return true;
            });
            // Choosing a drug above the role's level shows a tip and keeps the old choice. When
            // the config entry is missing, the id is still taken but the name label is left
            // unchanged.
            TipsManager.GetInstance().ItemShowFunctionWin(itemList, "请选择药品", item =>
            {
                var cell = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                if (cell != null)
                {
                    if (cell.NeedLevel > ServerData.RoleLevel())
                    {
                        ExtentOfTips.Fly("药品使用等级过高，无法上阵");
                        return;
                    }
                    drugName.text = cell.Name;
                }
                mpItemId = item.ItemId;
                PlayerCache.StoreInUnity("蓝药", mpItemId);
            }, () =>
            {
            });
        });

        //开启关闭
        var autoMp = MpPage.GetComponent<Toggle>();
        // Here isOn is set before the listener is added, so this first assignment writes nothing
        // to the cache.
        autoMp.isOn = mpAutoSwitch;
        autoMp.onValueChanged.AddListener((val) =>
        {
            mpAutoSwitch = val;
            PlayerCache.StoreInUnity("自动蓝药", val);
        });

    }

    /// <summary>
    /// Mirror of mpSetting for HP: the same clamping, selection and toggle, but candidate drugs
    /// need a positive Ac instead of Ac2.
    /// </summary>
    void hpSetting()
    {
        var HpPage = transform.Find("page/DrugContent/hpRecover");
        //比例
        var hpRate = Utils.Find<InputField>(HpPage, "Rate");
        hpRate.text = $"{OptionPage.hpRate}%";
        hpRate.onEndEdit.AddListener((str) =>
        {
            if (int.TryParse(str.Trim().TrimEnd('%'), out var val))
                OptionPage.hpRate = val;
            else
                OptionPage.hpRate = 5;

            if (OptionPage.hpRate > 95)
            {
                OptionPage.hpRate = 95;
                ExtentOfTips.Fly("最高设置到95%");
            }
            else if (OptionPage.hpRate < 5)
            {
                OptionPage.hpRate = 5;
                ExtentOfTips.Fly("最低设置到5%");
            }
            else
            {
                PlayerCache.StoreInUnity("血药百分比", OptionPage.hpRate);
            }
            hpRate.text = $"{OptionPage.hpRate}%";
        });
        //名字
        var hpDrugName = Utils.Find<Text>(HpPage, "Name");
        if (hpItemId == 0)
        {
            hpDrugName.text = "";
        }
        else
        {
            var cell = extendOfConfig.GetConfigById<PlanTable.Item>(hpItemId);
            if (cell != null)
                hpDrugName.text = cell.Name;
        }
        Utils.Btn(HpPage.Find("setBtn"), () =>
        {
            List<Item> itemList = new List<Item>();
            ServerData.AllPackageItem((item) =>
            {
                if (item.ItemType == EquipType.ItemTypeDRUG)
                {
                    var cell = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                    if (cell.Ac > 0 && cell.Shape == "")
                    {
                        itemList.Add(item);
                    }
                }
                return true;
            });
            TipsManager.GetInstance().ItemShowFunctionWin(itemList, "请选择药品", item =>
            {
                var cell = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                if (cell != null)
                {
                    if (cell.NeedLevel > ServerData.RoleLevel())
                    {
                        ExtentOfTips.Fly("药品使用等级过高，无法上阵");
                        return;
                    }
                    hpDrugName.text = cell.Name;
                }
                hpItemId = item.ItemId;
                PlayerCache.StoreInUnity("血药", hpItemId);
            }, () => { });
        });

        //开启关闭
        var hpAutoTG = HpPage.GetComponent<Toggle>();
        hpAutoTG.isOn = hpAutoSwitch;
        hpAutoTG.onValueChanged.AddListener((val) =>
        {
            hpAutoSwitch = val;
            PlayerCache.StoreInUnity("自动血药", val);
        });
    }
}
