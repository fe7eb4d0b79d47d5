/*
 * Keeps a static client-side copy of the player's account: role info, package items, equipment
 * slots, mail, a separate storage list, and gold and diamond totals. The class also holds several
 * small UI MonoBehaviours for bars, a toggling button, a countdown and a flickering sprite.
 * SetRoleData must run first: it stores the account and moves coin and diamond entries out of the
 * package into the goldCnt and diamondCnt properties, whose setters refresh the TopUI. Later item
 * changes from the server go through ReadItemChange, which sends additions to AddItemToPackage and
 * removals to TakeItemFromPackage. Most package and equipment methods dereference roleInfo without
 * a null check, so they need an account already set; only a few getters return 0, null or false
 * before that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;
using Item = LogicSer.Item;

public class ServerData
{
    public enum DataType
    {
        RoleData,
        PackageData,
        HeroData
    }

    /// <summary>
    /// Mails are looked up and removed by MailId; an empty box makes HaveNotTakeMail return false.
    /// </summary>
    public static List<Mail> mailBox = new List<Mail>();
    /// <summary>
    /// Stays null until SetRoleData is called; IsMonthCard, GetRoleUid, RoleLevel and the two
    /// package lookups check for that, the rest do not.
    /// </summary>
    private static AccountInfo roleInfo;
    public static ResGameInstanceData instanceData;
    public static ResEquipCollectionInfo ResEquipCollectionInfo;

    /// <summary>
    /// Kept apart from the account package and filled only by SetStorageData and InsertToStorage.
    /// </summary>
    private static List<Item> storage = new List<Item>();

    /// <summary>
    /// Backing fields for goldCnt and diamondCnt; writing through the properties instead also
    /// refreshes the TopUI.
    /// </summary>
    private static long gold_;
    private static long diamond_;

    /// <summary>
    /// Item ids handled as counters instead of package entries: coin feeds goldCnt, gameGoldId
    /// feeds diamondCnt, and gameExpId is turned into AddExp.
    /// </summary>
    public static int gameCoinId = 1;
    public static int gameGoldId = 2;
    public static int gameExpId = 3;

    /// <summary>
    /// A mail counts as pending if its reward is untaken or it is unread, so one mail with a taken
    /// reward but unread state still returns true.
    /// </summary>
    public static bool HaveNotTakeMail()
    {
        foreach (var item in mailBox)
        {
            if (!item.TakeReward)
            {
                return true;
            }
            if (!item.Read)
            {
                return true;
            }
        }
        return false;
    }

    public static Mail FindMail(string uid)
    {
        foreach (var item in mailBox)
        {
            if(item.MailId == uid)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Only the first mail with the id is removed, and returning right after Remove keeps the
    /// foreach from continuing over a changed list.
    /// </summary>
    public static void DeleteMail(string uid)
    {
        foreach (var item in mailBox)
        {
            if(item.MailId == uid)
            {
                mailBox.Remove(item);
                return;
            }
        }
    }

    public static void SetStorageData(Item[] list)
    {
        // Appends without clearing, so each call adds to whatever storage already holds.
        storage.AddRange(list);
    }

    public static List<Item> GetStorage()
    {
        return storage;
    }

    public static bool IsMonthCard()
    {
        if (roleInfo == null)
        {
            return false;
        }
        return roleInfo.MonthCardUser;
    }

    /// <summary>
    /// Blocks a second quit dialog while one is open; it is reset only by the cancel callback,
    /// since confirming quits the application.
    /// </summary>
    static bool opened;

    public static void QuitGame()
    {
        if (opened)
        {
            return;
        }
        opened = true;
        ExtentOfTips.Confirm("大侠真的不再玩会儿了嘛?\n" + (IsMonthCard() ? "您是月卡用户享受离线自动主线战斗权益" : ""), () =>
        {
            Application.Quit();
        }, () =>
        {
            opened = false;
        });
    }

    public static void InsertToStorage(Item thing)
    {
        foreach (var item in storage)
        {
            // Only item types ordered after ItemTypeDRUG stack onto an entry with the same ItemId;
            // any other type is added as a separate entry even when the id repeats.
            if(item.ItemType > EquipType.ItemTypeDRUG && item.ItemId == thing.ItemId)
            {
                item.Count += thing.Count;
                return;
            }
        }
        storage.Add(thing);
    }

    public static void DelFormStorage(Item p)
    {
        // Matches are collected first and removed afterwards so the storage list is not changed
        // while being enumerated; at most one entry, the first with that ItemUUID, is removed.
        List<Item> list = new List<Item>();
        foreach (var item in storage)
        {
            if (p.ItemUUID == item.ItemUUID)
            {
                list.Add(item);
                break;
            }
        }

        foreach (var item in list)
        {
            storage.Remove(item);
        }
    }

    public static void SetRoleData(AccountInfo info, bool createRole = false)
    {
        roleInfo = info;
        List<Item> removes = new List<Item>();
        // Counts currency entries taken so far; the scan stops after any two, so with two coin
        // entries listed before a diamond entry the diamond entry stays in the package.
        int flag = 0;
        // Resetting through the properties also triggers TopUI gold and diamond refreshes before
        // the sums are rebuilt.
        goldCnt = 0;
        diamondCnt = 0;
        foreach (var item in info.Package.Items)
        {
            if (item.ItemId == gameCoinId)
            {
                goldCnt += item.Count;
                removes.Add(item);
                flag++;
            }
            else if (item.ItemId == gameGoldId)
            {
                diamondCnt += item.Count;
                removes.Add(item);
                flag++;
            }
            if (flag >= 2)
            {
                break;
            }
        }

        foreach (var item in removes)
        {
            info.Package.Items.Remove(item);
        }

        // Orders by ItemPoint from high to low and assigns a new list, so the package list is a
        // different instance after this call.
        info.Package.Items = info.Package.Items.OrderByDescending(c => c.ItemPoint()).ToList();

        UIManager.GetUI<TopUI>(UIManager.UIType.TopUI).FlashTopStateBar();
    }

    /// <summary>
    /// 获取基础数据
    /// </summary>
    public static AccountInfo GetRoleData()
    {
        return roleInfo;
    }

    public static void TakeOffEquip(Equip equip)
    {
        // Only the matching slot's Item is cleared; the slot itself stays in the Equip list, and
        // no match leaves everything unchanged.
        foreach (var item in roleInfo.Equip)
        {
            if(item.Index == equip.Index)
            {
                item.Item = null;
                return;
            }
        }
    }

    public static void ZeroTime()
    {
        // Sets WorldBossBattleTime to 3.
        roleInfo.WorldBossBattleTime = 3;
    }

    public static void SetEquip(Equip equip)
    {
        // An existing slot with the same Index gets the new Item; if none matches, the whole Equip
        // is added as a new slot.
        foreach (var item in roleInfo.Equip)
        {
            if (item.Index == equip.Index)
            {
                item.Item = equip.Item;
                return;
            }
        }
        roleInfo.Equip.Add(equip);
    }

    public static long GetRoleUid()
    {
        if (roleInfo == null)
            return 0;
        return roleInfo.UUID;
    }

    /// <summary>
    /// 获取等级
    /// </summary>
    public static int RoleLevel()
    {
        if (roleInfo == null)
            return 0;
        return roleInfo.Level;
    }

    /// <summary>
    /// 获当前副本地图id[策划本文件中地图定义怀疑和unity的地图定了不一致]
    /// </summary>
    public static int CurMap()
    {
        return roleInfo.MapId;
    }

    /// <summary>
    /// 设置当前的地图[当前场景和服务器通讯加载消息后的场景可能会不一致，考虑客户端的打场景动画的情况]
    /// </summary>
    /// <param name="m"></param>
    public static void SetMap(int m)
    {
        roleInfo.MapId = m;
    }

    public static void AllEquipedItem(Func<Equip, bool> f)
    {
        var list = roleInfo.Equip;
        int cnt = list.Count;
        // The count is read once before the loop; callbacks that remove an entry return false in
        // the same call, so iteration stops before the cached count matters.
        for (int i = 0; i < cnt; i++)
        {
            if (!f(list[i]))
            {
                return;
            }
        }
    }

    public static void AllPackageItem(Func<Item, bool> f)
    {
        var list = roleInfo.Package.Items;
        int cnt = list.Count;
        for (int i = 0; i < cnt; i++)
        {
            if (!f(list[i]))
            {
                return;
            }
        }
    }

    /// <summary>
    /// 根据配置物品id获取背包物品
    /// </summary>
    public static List<Item> GetItemByItemId(int itemId)
    {
        // Returns null with no account, but an empty list when the account holds no entry with
        // that id.
        if (roleInfo == null)
            return null;
        System.Collections.Generic.List<Item> dataList = new List<Item>();
        AllPackageItem(item =>
        {
            if (item.ItemId == itemId)
            {
                dataList.Add(item);
            }
            return true;
        });

        return dataList;
    }

    /// <summary>
    /// 根据物品实例uid物品
    /// </summary>
    public static Item GetEquipByItemUid(long uid)
    {
        if (roleInfo == null)
            return null;
        Item bean = null;

        AllPackageItem(item =>
        {
            if (item.ItemUUID == uid)
            {
                bean = item;
                // Returning false stops AllPackageItem at the first entry with this UUID.
                return false;
            }
            return true;
        });

        return bean;
    }

    public static void ReadItemChange(List<LogicSer.Item> list)
    {
        List<Item> addList = new List<Item>();
        List<Item> delList = new List<Item>();
        bool hasDrug = false;
        // Entries with a ChangeType other than Add or Del are skipped; additions are applied
        // before removals, and DrugChange fires once if any entry is a drug.
        list.Each(item =>
        {
            if (item.ItemType == EquipType.ItemTypeDRUG)
            {
                hasDrug = true;
            }

            if (item.ChangeType == ChangeType.Add)
            {
                addList.Add(item);
            }
            else if (item.ChangeType == ChangeType.Del)
            {
                delList.Add(item);
            }
            return true;
        });

        AddItemToPackage(addList);
        TakeItemFromPackage(delList.ToArray());

        if (hasDrug)
        {
            EventManager.Invoke(EventManager.EType.DrugChange);
        }
    }

    /// <summary>
    /// Each assignment, including += and -=, calls FlashGold on the TopUI.
    /// </summary>
    public static long goldCnt
    {
        set
        {
            gold_ = value;
            UIManager.GetUI<TopUI>(UIManager.UIType.TopUI).FlashGold();
        }
        get { return gold_; }
    }

    /// <summary>
    /// Each assignment, including += and -=, calls FlashDiamond on the TopUI.
    /// </summary>
    public static long diamondCnt
    {
        set
        {
            diamond_ = value;
            UIManager.GetUI<TopUI>(UIManager.UIType.TopUI).FlashDiamond();
        }
        get { return diamond_; }
    }

    /// <summary>
    /// 往背包添加物品，因为物品可能是装备，所以要判定下呀
    /// </summary>
    public static void AddItemToPackage(IEnumerable<Item> item)
    {
        // change is set only when a new entry is appended, so merging into an existing stack or
        // updating a counter skips the re-sort.
        Package package = roleInfo.Package;
        bool change = false;
        foreach (var p in item)
        {
            if (p.ItemId == gameExpId)
            {
                AddExp(p.Count);
            }
            else if (!p.IsEquip())
            {
                if (p.ItemId == gameCoinId)
                {
                    //獲得金幣 音效
                    AudioSource source = UIManager.GetInstance().GetAudioSource();
                    // The sound loads through a callback, while the gold total below is updated at
                    // once.
                    ResourcesLoader.GetSound("gold", (a) =>
                    {
                        source.clip = a;
                        source.playOnAwake = false;
                        source.loop = false;
                        source.Play();
                    });
                    goldCnt += p.Count;
                }
                else if (p.ItemId == gameGoldId)
                {
                    diamondCnt += p.Count;
                }
                else
                {
                    // Non-equipment merges into the first entry with the same ItemId; for example,
                    // an entry of id 50 with count 3 plus an incoming count of 2 becomes 5 and the
                    // incoming item is not added.
                    bool add = false;
                    AllPackageItem(other =>
                    {
                        if (other.ItemId == p.ItemId)
                        {
                            other.Count += p.Count;
                            add = true;
                            return false;
                        }
                        return true;
                    });

                    if (!add)
                    {
                        change = true;
                        package.Items.Add(p);
                    }
                }
            }
            else
            {
                // Equipment is never merged, because each piece keeps its own entry and UUID.
                change = true;
                package.Items.Add(p);
            }
        }

        if(change)
        {
            roleInfo.Package.Items = roleInfo.Package.Items.OrderByDescending(c => c.ItemPoint()).ToList();
        }
    }

    /// <summary>
    /// Adds experience and then levels up as long as the current level's upNeed is met. For
    /// example, with upNeed 100 at level 1 and 150 at level 2, adding 300 to 0 gives 200 at level
    /// 2, then 50 at level 3. The loop stops when no LvCnf exists for the level, so experience
    /// keeps collecting at the highest configured level.
    /// </summary>
    public static void AddExp(long exp)
    {
        bool up = false;
        roleInfo.CurExp += exp;
        PlanTable.LvCnf c = extendOfConfig.GetConfigById<PlanTable.LvCnf>(roleInfo.Level);
        while (true)
        {
            if (c == null || roleInfo.CurExp < c.upNeed)
                break;

            up = true;

            roleInfo.CurExp -= c.upNeed;
            c = extendOfConfig.GetConfigById<PlanTable.LvCnf>(roleInfo.Level + 1);
            roleInfo.Level++;
        }

        if (up)
        {
            
            AudioSource source = UIManager.GetInstance().GetComponent<AudioSource>();
            ResourcesLoader.GetSound("lvup", (a) =>
            {
                source.clip = a;
                source.playOnAwake = false;
                source.loop = false;
                source.Play();
            });
            // LevelUp fires once per call no matter how many levels were gained.
            EventManager.Invoke(EventManager.EType.LevelUp);
        }

        // FlashExp runs on every call, with up telling the bar whether a level was gained; the
        // null check skips it when TopUI has no instance.
        TopUI.instance?.FlashExp(up);
    }

    /// <summary>
    /// 通过名字查询物品道具
    /// </summary>
    public static Item GetItemByName(string name)
    {
        // Each package entry needs a config lookup, and the first entry whose config Name matches
        // is returned.
        foreach (var item in roleInfo.Package.Items)
        {
            var e = ConfigManager.GetConfigById<PlanTable.Item>(item.ItemId);
            if (e != null && e.Name == name)
                return item;
        }
        return null;
    }

    /// <summary>
    /// 用id去检验
    /// </summary>
    public static bool CheckItemEnough(int itemId, int count)
    {
        // Sums Count over every entry with the id, so several stacks together can meet the amount.
        var pk = roleInfo.Package;
        long cnt = 0;
        foreach (var item in pk.Items)
        {
            if (item.ItemId == itemId)
            {
                cnt += item.Count;
            }
        }
        return cnt >= count;
    }

    public static bool CheckItemEnough(int itemId, long count)
    {
        var pk = roleInfo.Package;
        long cnt = 0;
        foreach (var item in pk.Items)
        {
            if (item.ItemId == itemId)
            {
                cnt += item.Count;
            }
        }
        return cnt >= count;
    }

    public static bool CheckItemEnough(string name, int count)
    {
        var bean = ConfigManager.GetItemByName(name);
        // An unknown name gives false without searching the package.
        if (bean == null) return false;
        return CheckItemEnough(bean.Id, count);
    }

    public static bool CheckItemEnough(long uid, int count)
    {
        // Only the first entry with this UUID is checked; a missing UUID gives false.
        foreach (var item in roleInfo.Package.Items)
        {
            if (item.ItemUUID == uid)
            {
                return item.Count >= count;
            }
        }
        return false;
    }

    /// <summary>
    /// Mirrors AddItemToPackage. Coin lowers goldCnt and plays a sound, and diamond lowers
    /// diamondCnt while adding to DiamondUseCnt. Other non-equipment reduces only the first entry
    /// with that id and removes it at zero or below. Equipment is removed by UUID.
    /// </summary>
    public static void TakeItemFromPackage(params Item[] list)
    {
        Package pk = roleInfo.Package;
        foreach (var item in list)
        {
            if (!item.IsEquip())
            {
                if (item.ItemId == gameCoinId)
                {
                    goldCnt -= item.Count;
                    //获取移除
                    AudioSource source = UIManager.GetInstance().GetComponent<AudioSource>();
                    ResourcesLoader.GetSound("gold", (a) =>
                    {
                        source.clip = a;
                        source.playOnAwake = false;
                        source.loop = false;
                        source.Play();
                    });
                }
                else if (item.ItemId == gameGoldId)
                {
                    diamondCnt -= item.Count;
                    roleInfo.DiamondUseCnt += item.Count;
                }
                else
                {
                    AllPackageItem(p =>
                    {
                        if (p.ItemId == item.ItemId)
                        {
                            p.Count -= item.Count;
                            if (p.Count <= 0)
                            {
                                pk.Items.Remove(p);
                            }
                            return false;
                        }
                        return true;
                    });
                }
            }
            else
            {
                AllPackageItem(p =>
                {
                    if (p.ItemUUID == item.ItemUUID)
                    {
                        // The count is zeroed before removal, so any outside reference to the
                        // entry shows 0.
                        p.Count = 0;
                        pk.Items.Remove(p);
                        return false;
                    }
                    return true;
                });
            }
        }
    }

    public static Equip[] FindEquipByType(EquipType tp)
    {
        // Empty slots are skipped, and slots are returned in their order in the Equip list.
        List<Equip> list = new List<Equip>();
        foreach (var item in roleInfo.Equip)
        {
            if(item.Item != null && item.Item.ItemType== tp)
            {
                list.Add(item);
            }
        }
        return list.ToArray();
    }
}

/// <summary>
/// Shows a Scrollbar as an HP or MP bar, with the handle sprite picked in Start, so SetMode must
/// come before Start to change it. SetSize animates the bar to cur/max over 0.5 seconds.
/// </summary>
public class BarHelper : MonoBehaviour
{
    public enum Mode
    {
        HP,
        MP
    }

    Scrollbar bar;
    Mode mode;

    void Awake()
    {
        bar = GetComponent<Scrollbar>();
    }

    void Start()
    {
        if (bar == null)
        {
            // Start fetches the Scrollbar again if Awake did not find it.
            bar = GetComponent<Scrollbar>();
        }
        switch (mode)
        {
            case Mode.HP:
                var s1 = ResourcesLoader.Load<Sprite>(Const.UIImage + "bar_hp");
                bar.handleRect.GetComponent<Image>().sprite = s1;
                break;
            case Mode.MP:
                var s2 = ResourcesLoader.Load<Sprite>(Const.UIImage + "bar_mp");
                bar.handleRect.GetComponent<Image>().sprite = s2;
                break;
        }
    }

    /// <summary>
    /// 设置模式
    /// </summary>
    public void SetMode(Mode mode)
    {
        this.mode = mode;
    }

    public void SetSize(float cur, float max)
    {
        // For example, cur 30 and max 120 animate the size to 0.25; a max of 0 gives a float
        // infinity or NaN, not an exception.
        bar.SizeTo(cur / max, 0.5f);
    }

    public void ResetPosition(Vector3 p)
    {
        bar.GetComponent<RectTransform>().position = p;
    }
}

/// <summary>
/// Finds its child buttons and builds a paused, reusable tween that moves the object to Y 500 in
/// one second. Each completed step flips show and swaps the btnShow image between the captured up
/// sprite and the down sprite.
/// </summary>
public class BtnHelper : MonoBehaviour
{
    public Sprite down;
    Sprite up;

    GameObject btnShow, packageBtn, roleBtn, shopBtn, mainTownBtn;

    Tweener shwoAnima;

    bool show;
    void Awake()
    {
        btnShow = transform.Find("btnShow").gameObject;
        packageBtn = transform.Find("list/packageBtn").gameObject;
        roleBtn = transform.Find("list/roleBtn").gameObject;
        shopBtn = transform.Find("list/shopBtn").gameObject;
        mainTownBtn = transform.Find("list/mainTownBtn").gameObject;

        // With SetAutoKill(false) the tween survives completion for replay, and Pause stops it
        // from running when created.
        shwoAnima = (transform.DOMoveY(500, 1, false)).SetAutoKill(false).Pause();
        var img = btnShow.GetComponent<Image>();
        up = img.sprite;
        shwoAnima.onStepComplete += () =>
        {
            if (!show)
            {
                show = true;
                img.sprite = down;
            }
            else
            {
                show = false;
                img.sprite = up;
            }
        };
    }
}

/// <summary>
/// Shows a fill bar that empties linearly over the given seconds, then hides itself and runs the
/// callback. The label is recomputed from the clock on each update instead of from the tween.
/// </summary>
public class ProgressBar : MonoBehaviour
{
    Image bar;
    Text line;
    public int leftSec;
    public int totalSec;
    bool init;

    /// <summary>
    /// Child lookups happen once; the init flag makes later Show calls reuse them.
    /// </summary>
    void load()
    {
        if (init)
        {
            return;
        }
        init = true;
        bar = Utils.Find<Image>(transform, "bar/val");
        line = Utils.Find<Text>(transform, "Text");
    }

    public void Show(int sec, UnityEngine.Events.UnityAction call = null, string line = "")
    {
        load();
        gameObject.SetActive(true);
        leftSec = sec;
        totalSec = sec;
        bar.fillAmount = 1;
        this.line.text = string.Format("剩余{0}秒后{1}", leftSec, line);
        long curSec = UtilsExtend.CurTimeOfSeconds();
        bar.DOFillAmount(0, sec).SetEase(Ease.Linear).OnUpdate(() =>
        {
            // Remaining seconds equal sec minus elapsed wall time; for example, sec 10 with 3
            // seconds elapsed shows 7.
            long cnt = sec - UtilsExtend.CurTimeOfSeconds() + curSec;
            this.line.text = string.Format("剩余{0}秒后{1}", cnt, line);
            if (cnt <= 0)
            {
                // Killing with complete set to true runs OnComplete at once, so hiding and the
                // callback happen as soon as the clock reaches zero.
                bar.DOKill(true);
            }
        }).OnComplete(() =>
        {
            gameObject.SetActive(false);
            call?.Invoke();
        });
    }
}


/// <summary>
/// 掛載閃爍顯示UI
/// </summary>
public class FadeShow : MonoBehaviour
{
    /// <summary>
    /// Sprites are loaded from path in Awake, so path has to be set before then, for example in the
    /// inspector.
    /// </summary>
    public string path;

    private SrcAnimator anima;

    void Awake()
    {
        anima = gameObject.AddComponent<SrcAnimator>();
        anima.SetClips(ResourcesLoader.LoadAll<Sprite>(path), 0);
        // The integer Random.Range excludes its maximum, so the speed is 3 to 19.
        anima.SetSpeed(UnityEngine.Random.Range(3, 20));
        // After each run the object jumps to a random local position within half the screen size
        // on each axis and gets a new random speed.
        anima.OnComplete(() =>
        {
            Vector2 p = new Vector2(
            UnityEngine.Random.Range(-Screen.width / 2, Screen.width / 2),
            UnityEngine.Random.Range(-Screen.height / 2, Screen.height / 2));
            transform.localPosition = p;
            anima.SetSpeed(UnityEngine.Random.Range(3, 20));
        });
    }
}
