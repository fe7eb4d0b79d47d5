/*
 * Main UI singleton. Awake stores the instance, adds the task and ad components, instantiates the
 * root and login prefabs, and caches static group transforms. After login, EnterGame either opens
 * role creation or stores the role and starts loadAllPage. loadAllPage is a coroutine that sends
 * counted preload requests, builds page prefabs into the static UIType table, and wires the bottom
 * toggles to OpenPanel/ClosePanel. The loading page hides once every counted load reports
 * completion. The class also alternates rewarded ads between two components, gates systems by role
 * level from config, and forwards timer creation to TaskHelper.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using LogicSer;
using PlanTable;

public class UIManager : MonoBehaviour
{
    public enum UIType
    {
        GamePlay,
        Login,
        BattlePage,
        RolePackage,
        RolePage,
        GameShop,
        ChatPage,
        ChatPageBattle,
        MapPage,
        OptionPage,
        GM,
        RankPage,
        TopUI,
    }
    public static string appid = "YOUR_APP_ID";

    /// <summary>
    /// Call counter that makes GetAd alternate between the two ad components.
    /// </summary>
    int times;
    public GameObject loadingPage;
    ChuanShanJiaAd chuanJia;
    VideoAd youliangHui;
    /// <summary>
    /// The first call raises times to 1, which is odd, so youliangHui plays; the second call uses
    /// chuanJia, and so on alternately. Results are not handed back directly from the ad callbacks:
    /// complete and error are passed through TaskHelper.NewTask instead.
    /// </summary>
    public void GetAd(Action complete, Action<string> error)
    {
        times++;
        if (times % 2 == 0)
        {
            chuanJia.LoadRewardAd(() =>
            {
                TaskHelper.NewTask(() => complete?.Invoke());
            },
            err =>
            {
                TaskHelper.NewTask(() => error?.Invoke(err));
            });
        }
        else
        {
            youliangHui.LoadFullScreenVideoAd(
                null,
                () =>
                {
                    TaskHelper.NewTask(() => complete?.Invoke());
                },
                (err) =>
                {
                    TaskHelper.NewTask(() => error?.Invoke(err));
                });
        }
    }
    /// <summary>
    /// Page table shared by the static Open/Close/Get helpers. SetUI overwrites an entry by key, so
    /// registering a type again replaces the stored reference without destroying the old object.
    /// </summary>
    private static Dictionary<UIType, GameObject> uiList = new Dictionary<UIType, GameObject>();
    public static TaskHelper taskHelper;
    public static Transform uiGroup;
    public static Transform btnGroup;
    public static Transform root;
    public Transform chatFloatBtn;
    Toggle battleToggleBtn;
    public AudioSource GetAudioSource()
    {
        return taskHelper.GetAudioSource();
    }
    void Start()
    {
        TaskHelper.escapeAction = () => { ServerData.QuitGame(); };
    }
    /// <summary>
    /// taskHelper is added here, before any code in this class schedules tasks, because NewTask and
    /// GetAudioSource depend on it. The static root and group transforms are reassigned whenever a
    /// UIManager wakes.
    /// </summary>
    void Awake()
    {
        instance = this;
        DOTween.debugMode = false;
        OptionPage.InitData();
        // Initial DOTween capacity of 1000 tweeners and 300 sequences.
        DOTween.SetTweensCapacity(1000, 300); //DoTween初始长度,可自动增长

        taskHelper = this.gameObject.AddComponent<TaskHelper>();
        chuanJia = gameObject.AddComponent<ChuanShanJiaAd>();
        youliangHui = gameObject.AddComponent<VideoAd>();

        root = Instantiate(ResourcesLoader.LoadPrefab("root"), transform);

        var countPage = root.Find("countPage").gameObject;
        // Forces countPage on even if the prefab stores it disabled.
        if (!countPage.activeSelf)
        {
            countPage.SetActive(true);
        }
        loadingPage = root.Find("loading").gameObject;
         uiGroup = root.Find("uiGroup");
         btnGroup = root.Find("stateUI/bottomUI");
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Instantiate(ResourcesLoader.LoadPrefab("login/login"), transform);
    }
    /// <summary>
    /// Progress counters: loadingCnt counts loads started and completeCnt counts loads finished.
    /// Both reset to zero once they meet.
    /// </summary>
    int loadingCnt=0;
    int completeCnt=0;
    Action completLoading;
    private void PlusPlusLoadingCnt()
    {
        loadingCnt++;
    }
    /// <summary>
    /// Fills the bar to completeCnt / (loadingCnt + 5), so these counts alone never fill it. With 5
    /// counted loads, the last completion fills 5/10 = 0.5. DOKill stops the previous fill tween,
    /// so overlapping completions animate to the newest value. When completeCnt catches up with
    /// loadingCnt, completLoading runs once and is cleared.
    /// </summary>
    void CompleteOneLoading()
    {
        completeCnt++;
        var img= Utils.Find<Image>(loadingPage.transform, "bar/val");
        img.DOKill();
        img.DOFillAmount((float)completeCnt / (float)(loadingCnt + 5), 0.2f);
        if (loadingCnt <= completeCnt)
        {
            completLoading?.Invoke();
            completLoading = null;
            completeCnt = 0;
            loadingCnt = 0;
        }
    }
    public void StartLoadingPage()
    {
        StartCoroutine(loadAllPage());
      
    }
    /// <summary>
    /// Set after the first full build. Later loadAllPage runs only resend the four data requests
    /// and then finish, without rebuilding pages or registering the red-packet handler again.
    /// </summary>
    bool lastLoad;
    /// <summary>
    /// Shows the loading page, then logs in. A new role gets the role-creation prefab under the
    /// canvas while the loading page stays up. An existing role stores its data, starts loadAllPage
    /// and starts the chat service.
    /// </summary>
    public void EnterGame()
    {
        loadingPage.SetActive(true);
        loadingPage.transform.SetAsLastSibling();//为什么不是默认最底四图层的一
        LogicService.GetInstance().LoginToSer(res =>
         {
             if (res.IsNewHuman)
             {
                 ResourcesLoader.LoadPrefab("createRole/createRole", obj =>
                 {
                     Instantiate(obj, Utils.GetCanvas().transform).gameObject.SetActive(true);
                 });
             }
             else
             {
               
                 ServerData.SetRoleData(res.Info);
                 StartLoadingPage();
                 ChatService.GetInstance().StartServer();
           }
         });
    }

    IEnumerator loadAllPage()
    {
        var table = PlanTable.ConfigManager.Instance();

        loadingPage.SetActive(true);
        loadingPage.transform.SetAsLastSibling();//为什么不是默认最底四图层的一
        Utils.Find<Image>(loadingPage.transform, "bar/val").fillAmount = 0f;
        var logic = LogicService.GetInstance();
        //提前加载数据
        var net = logic.net;
       
            // Each request is counted before it is sent, so its reply's CompleteOneLoading is
            // matched against the right total.
            PlusPlusLoadingCnt();
            logic.net.SendAndListen<ReqGetStorageData, ResGetStorageData>(MsgId.GetStorageData, (ResGetStorageData res) =>
            {
                ServerData.SetStorageData(res.List.ToArray());
                CompleteOneLoading();
            },false);
            PlusPlusLoadingCnt();
            net.SendAndListen<ReqEquipCollectionInfo, ResEquipCollectionInfo>(MsgId.EquipCollectionInfo, res =>
            {
                ServerData.ResEquipCollectionInfo= res;
                CompleteOneLoading();
            },false);
            PlusPlusLoadingCnt();
            net.SendAndListen<ReqMailList, ResMailList>(MsgId.MailList, res =>
            {
                ServerData.mailBox.Clear();
                ServerData.mailBox.AddRange(res.MailList);
                CompleteOneLoading();
            }, false);
            PlusPlusLoadingCnt();
            net.SendAndListen<ReqGameInstanceData, ResGameInstanceData>(MsgId.GameInstanceData, res =>
            {
                ServerData.instanceData = res;
                EventManager.Invoke("副本刷新");
                CompleteOneLoading();
            },false);

        // Runs once all counted loads finish. It enters the game logic and hides the loading page.
        completLoading = () =>
        {
            logic.EnterGame( null);
            loadingPage.SetActive(false);
        };
        if (lastLoad)
        {
            yield break;
        }
        Transform pool = root.Find("hongbaopool");
        Transform hongbao = ResourcesLoader.LoadPrefab("redCard");
        // Red-packet notices with Count up to 10 are claimed automatically with a floating
        // message; for example, Count 10 is auto-claimed and Count 11 is not. Larger ones spawn a
        // card in the pool that shows the sender, count and message. Tapping the card claims it,
        // shows any received items, then destroys the card.
        net.RegistFunc<HongBaoNotify>(MsgId.HongBaoNotify, (n) =>
        {
            if (n.Count <= 10)
            {
                net.SendAndListen<ReqTakeRedProfit, ResTakeRedProfit>(MsgId.TakeRedProfit, req =>
                {
                    req.Uid = n.Uid;
                }, (res) =>
                {
                    ExtentOfTips.Fly("自动领取小额红包  " + n.SendRoleName, Color.yellow);
                }, false);
            }
            else
            {
                var newRed = Instantiate(hongbao, pool);
                newRed.localPosition = Vector2.zero;
                Utils.Find<Text>(newRed, "info/Viewport/Content/info").text = $"{n.SendRoleName}的{n.Count}个红包" + "\n大佬说:" + n.Msg;
                Utils.Btn(newRed, () =>
                {
                    net.SendAndListen<ReqTakeRedProfit, ResTakeRedProfit>(MsgId.TakeRedProfit, req =>
                    {
                        req.Uid = n.Uid;
                    }, (res) =>
                    {
                        if (res.List.Count > 0)
                        {
                            TipsManager.GetInstance().ItemShowWindows(res.List, $"领取红包获得下列物品");
                        }
                        Destroy(newRed.gameObject);
                    });
                });
            }

        });
        lastLoad = true;
        // Extra count for the page build itself. The CompleteOneLoading at the end of this
        // coroutine matches it, which keeps the loading page open until the pages exist.
        PlusPlusLoadingCnt();
        ResourcesLoader.LoadPrefab("item/itemShow", ui =>
        {
            Instantiate(ui, transform);
        });
        //startGame
        yield return null;
      
        Transform btnGroup = root.Find("stateUI/bottomUI");
        ResourcesLoader.LoadPrefab("battle/battlePage", ui =>
        {
            // Registered with fade false, so the battle page is the one page left visible after
            // loading; the other pages start hidden.
            SetUI(Instantiate(ui, uiGroup), UIType.BattlePage, false);
            OpenPanel(UIType.ChatPageBattle);
           var toggle= Utils.Find<Toggle>(btnGroup, "battleBtn");
            // New chat puts a red dot on the battle toggle only while the toggle is off. Turning
            // the toggle on clears that dot and the chat button's dot, and sets the active battle
            // type to MainBattle.
            EventManager.Add(EventManager.EType.NewChat, () =>
            {
                if (!toggle.isOn)
                {
                    toggle.transform.SetOnRedDot();
                }
            });
            battleToggleBtn = toggle;
            toggle.onValueChanged.AddListener(
                (on) =>
                {
                    if (on)
                    {
                        toggle.transform.SetRedDotOff();
                        var tmp = chatFloatBtn;
                        tmp?.SetRedDotOff();
                        OpenPanel(UIType.BattlePage);
                        Game.Role.activeType = BattleType.MainBattle;
                    }
                    else
                    {
                        ClosePanel(UIType.BattlePage);
                    }
                }
            );

        });
        yield return null;
        ResourcesLoader.LoadPrefab("map/mapPage", ui =>
        {
            SetUI(Instantiate(ui, uiGroup), UIType.MapPage);
            Toggle toggle = Utils.Find<Toggle>(btnGroup, "mapBtn");
            // New mail marks the map toggle. Turning the toggle off marks it again while untaken
            // mail remains, so the dot survives leaving the map page.
            EventManager.Add(EventManager.EType.NewMail_Received, () =>
            {
                toggle.transform.SetOnRedDot();
            });
            if(ServerData.HaveNotTakeMail())
            toggle.transform.SetOnRedDot();
            toggle.onValueChanged.AddListener(
                     (on) =>
                     {
                         if (on)
                         {
                             OpenPanel(UIType.MapPage);
                             toggle.transform.SetRedDotOff();
                         }
                         else
                         {
                             if (ServerData.HaveNotTakeMail())
                                 toggle.transform.SetOnRedDot();
                             ClosePanel(UIType.MapPage);
                         }
                     }
                 );
        });
        yield return null;
        ResourcesLoader.LoadPrefab("role/rolePage", ui =>
        {
            SetUI(Instantiate(ui, uiGroup), UIType.RolePage);
            Utils.Find<Toggle>(btnGroup, "roleBtn").onValueChanged.AddListener(
                (on) =>
                {
                    if (on)
                    {
                        OpenPanel(UIType.RolePage);
                    }
                    else
                    {
                        ClosePanel(UIType.RolePage);
                    }
                }
            );
        });
        yield return null;

        ResourcesLoader.LoadPrefab("gamePlay/GamePlay", ui =>
        {
            SetUI(Instantiate(ui, uiGroup), UIType.GamePlay);
            // Every time this toggle turns on, instance data is fetched again and the same refresh
            // event as the preload is raised.
            Utils.Find<Toggle>(btnGroup, "missionBtn").onValueChanged.AddListener(
                (on) =>
                {
                    if (on)
                    {
                        OpenPanel(UIType.GamePlay);
                        Game.Role.activeType = BattleType.InstanceBattle;
                        //pull
                        net.SendAndListen<ReqGameInstanceData, ResGameInstanceData>(MsgId.GameInstanceData, res =>
                        {
                            ServerData.instanceData = res;
                            EventManager.Invoke("副本刷新");
                        },false);
                    }
                    else
                    {
                        ClosePanel(UIType.GamePlay);
                    }
                }
            );

        });
        yield return null;
        // The shop is parented to root and the rank page to this transform, not to uiGroup. Both
        // use the LoadPrefab form that returns the instance at once.
        SetUI(Instantiate(ResourcesLoader.LoadPrefab("page/gameShop"), root).gameObject, UIType.GameShop);
        SetUI(Instantiate(ResourcesLoader.LoadPrefab("page/rank"), transform).gameObject, UIType.RankPage);
        yield return null;
        //完毕前去领取挂机奖励
        net.SendAndListen<ReqOfflineReward, ResOfflineReward>(MsgId.OfflineReward, res =>
        {
           TipsManager.GetInstance().ItemShowWindows(res.List, "挂机时长" + UtilsExtend.GetDay(res.Long),
                afterCall: () =>
                {
                    ServerData.ReadItemChange(res.List);
                });
        },false);
        CompleteOneLoading();

    }
    /// <summary>
    /// Values double as config ids through GetSystemUnlockCnf. Because Instance is 2, the members
    /// after it count up from 3, so EquipCollection is 3 and RankSys is 18.
    /// </summary>
    public enum SystemType
    {
        None=0,
        Instance=2,//副本
        EquipCollection,//装备鉴定
        Achievement,//成就系统
        Task,//任务系统
        GoldPick,//金币抽奖
        DiamondPick,//钻石抽奖
        EquipStrength,//装备强化
        Chat,//休闲
        TakePart,//参与
        OnekeyCombine,//一键合成
        Guild,//工会
        LianTi,//炼体
        ShouShiHe,//兽腾装
        PaTa,//爬塔
        WorldBoss,
        Trade,
        RankSys,
    }
   private PlanTable.SystemUnlock GetSystemUnlockCnf(SystemType tp)
    {
        return extendOfConfig.GetConfigById<PlanTable.SystemUnlock>((int)tp);
    }
    /// <summary>
    /// If the role's level is below OpenCross, the node shows a lock and is hidden when lockDisable
    /// is set. A LevelUp listener then unlocks and reshows the node, and the locked flag makes it
    /// announce the unlock only once. The returned check compares the level at call time: while the
    /// system is still locked, it shows the unlock hint and returns false.
    /// </summary>
    public Func<bool> CheckUnlockSystem (Transform node,SystemType tp,bool lockDisable=false)
    {
        var unlockCnf = GetSystemUnlockCnf(tp);
        var roleInfo = ServerData.GetRoleData();
        if (roleInfo.Level < unlockCnf.OpenCross)
        {
            node.SetOnLock();
            if (lockDisable)
            {
                node.gameObject.SetActive(false);
            }
            bool locked = true;
            EventManager.Add(EventManager.EType.LevelUp, () =>
            {
                if (roleInfo.Level >= unlockCnf.OpenCross)
                {
                    node.SetLockOff();
                    if (!node.gameObject.activeSelf)
                    {
                        node.gameObject.SetActive(true);
                    }
                    if (locked)
                    {
                        locked = false;
                        ExtentOfTips.Fly(unlockCnf.name + "已解锁", Color.yellow);
                    }
                }
            });
        }
        return () =>
        {
            if (roleInfo.Level < unlockCnf.OpenCross)
            {
                ExtentOfTips.Fly(unlockCnf.UnlockDesc + unlockCnf.name);
                return false;
            }
            node.SetLockOff();
            return true;
        };
    }
    /// <summary>
    /// Same level check as CheckUnlockSystem but without any node: the returned function shows the
    /// hint and returns false while the role's level is below OpenCross.
    /// </summary>
    public Func<bool> CheckUnlockType(SystemType tp)
    {
        var unlockCnf = GetSystemUnlockCnf(tp);
        var roleInfo = ServerData.GetRoleData();
        return () =>
        {
            if (roleInfo.Level < unlockCnf.OpenCross)
            {
                ExtentOfTips.Fly(unlockCnf.UnlockDesc + unlockCnf.name);
                return false;
            }
            return true;
        };
    }
 
    private static UIManager instance;

    public static UIManager GetInstance()
    {
        return instance;
    }

    //UI列表
    public static void SetUI(GameObject obj, UIType type_, bool fade = true)
    {
        uiList[type_] = obj;
        if (fade)
        {
            obj.SetActive(false);
        }
    }
    //显示UI
    public static void OpenPanel(UIType type_)
    {
        GameObject _uiOBJ;
        uiList.TryGetValue(type_, out _uiOBJ);
        if (_uiOBJ != null)
        {
            if (!_uiOBJ.activeInHierarchy)
            {
                _uiOBJ.SetActive(true);
            }
        }
        else
        {
            Debug.LogError("ui not found ");
        }
    }
    //关闭UI
    public static void ClosePanel(UIType ui)
    {
        GameObject _uiOBJ;
        uiList.TryGetValue(ui, out _uiOBJ);

        if (_uiOBJ != null)
        {
            _uiOBJ.SetActive(false);
        }
        else
        {
            Debug.LogError("ui not found ");
        }
    }

    /// <summary>
    /// Moves the object to local (2 × width, 2 × height); for example, a 1080×1920 screen gives
    /// (2160, 3840).
    /// </summary>
    public static void OutSide(Transform obj)
    {
        obj.localPosition = new Vector3(Screen.width * 2, Screen.height * 2);
    }
    public static void Center(Transform obj)
    {
        obj.localPosition = Vector3.zero;
    }
    /// <summary>
    /// Returns null when no page is registered for the type.
    /// </summary>
    public static T GetUI<T>(UIType tp) where T : UnityEngine.Object
    {
        var target = uiList.GetValue(tp);
        if (target != null)
        {
            return target.GetComponent<T>();
        }
        return null;
    }
    public static GameObject GetUI(UIType tp)
    {
        return uiList.GetValue(tp);
    }

    /// <summary>
    /// waitMills is in milliseconds, which is why Mask and Loading multiply their seconds by 1000.
    /// </summary>
    public static TaskHelper.GameTaskCell NewTask(float waitMills, Action call)
    {
       return TaskHelper.NewTask(waitMills, call);
    }
    public static TaskHelper.GameTaskCell NewRoundTask(float gap, Action<TaskHelper.GameTaskCell> call)
    {
       return TaskHelper.NewRoundTask(gap,call);
    }
}
