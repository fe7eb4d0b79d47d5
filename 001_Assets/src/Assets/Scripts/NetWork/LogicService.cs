/*
 * Runs the client's connection to the logic server. The first StartNet call creates the socket,
 * and once it connects it registers every server push handler in RegistNotify. It also adds an
 * error path that fetches a new token from the login service, logs in again and reloads role and
 * mail data. Later StartNet calls only point the existing socket at the new address and reconnect.
 * The push handlers update ServerData, raise EventManager events and show tips or item windows.
 * The other public methods each send one request and register the reply handler under the same
 * message id, so they need StartNet to have created net first.
 */
using LogicSer;
using PlanTable;
using Item = LogicSer.Item;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LogicService : MonoBehaviour
{
    /// <summary>
    /// Broadcast texts from GameLineNoticeNotify, queued for whoever handles the "New_Broadcast"
    /// event.
    /// </summary>
    public static Queue<string> lineMsg=new Queue<string>();
    public SocketTcp net;
    private static string addr;
    private static int port;
    /// <summary>
    /// Token used by LoginToSer; the error-path relogin uses the fresh token from the login service
    /// instead.
    /// </summary>
    private static string token;
    private static LogicService instance;

    private void Awake()
    {
        instance = this;
    }


    public void StartNet(string addr, int port, string token, Action connected)
    {
        LogicService.addr = addr;
        LogicService.port = port;
        LogicService.token = token;
        // RegistNotify is wired only into the connected callback of the first socket creation; the
        // Reconnect branch only invokes connected.
        if (net == null)
        {
            net = SocketTcp.NewInstance(addr, port, transform, delegate
            {
                connected?.Invoke();
                RegistNotify();
            });
            net.RegisterErrorMsg(delegate
            {
                LoginService.GetInstance().ConnectToLogin(transform, delegate (string token_new)
                {
                    net.SendDataToServer<ReqLogin>(MsgId.Login, (req) => { req.Token = token_new; });
                    net.RegistFunc<ResLogin>(MsgId.Login, delegate (ResLogin res)
                    {
                        // With no Info, storing role data, entering the game and reloading mail
                        // are skipped, but monsters are still cleared and the success tip still
                        // shows.
                        if (res.Info != null)
                        {
                            ServerData.SetRoleData(res.Info, false);
                            net.SendDataToServer<ReqEnterGame>(MsgId.EnterGame);
                            net.SendAndListen<ReqMailList, ResMailList>(MsgId.MailList, delegate (ResMailList mail)
                            {
                                // Clear then AddRange makes the server's list replace the local
                                // mailbox rather than merge into it.
                                ServerData.mailBox.Clear();
                                ServerData.mailBox.AddRange(mail.MailList);
                            });
                        }
                        BattleAreaManager.GetBattle(BattleType.MainBattle).ClearAllMon(false);
                        ExtentOfTips.Fly("重连成功");
                    });
                });
            }, false);
        }
        else
        {
            // A later call keeps the socket and its registered handlers and only changes where it
            // connects.
            net.ChangeAddrPort(addr, port);
            net.Reconnect(delegate
            {
                connected?.Invoke();
            });
        }             
    }

    private void RegistNotify()
    {
        // Check-alive question: brings the "question" page to the front, shows the warning text
        // with the question, and builds one clickable image per entry in n.Img.
        net.RegistFunc<MapCheckAliveNotify>(MsgId.MapCheckAliveNotify, delegate (MapCheckAliveNotify n)
        {
            Transform root = UIManager.root;
            Transform page = root.Find("question");
            page.SetAsLastSibling();
            page.gameObject.SetActive(true);
            page.Find<Text>("msg").text = "答错三次或10分钟内不答题将封号一小时" + "\n" + n.Question;
            Transform img = page.Find("image");
            // childCount is fed into each ReloadViewListWithOldChild call and replaced by its
            // return value, so successive images go to successive children.
            var childCount = 0;
            foreach (var imgName in n.Img)
            {
                childCount=img.ReloadViewListWithOldChild(childCount,(child) => {
                    child.GetComponent<Image>().sprite = ResourcesLoader.Load<Sprite>("common_p/code/" + imgName);
                    Utils.Btn(child, delegate
                    {
                        // A click sends that image's name as the answer with a loading mask and
                        // hides the page at once; the reply handler only shows a tip.
                        net.SendAndListen<ReqInputCheckLineString,ResInputCheckLineString>(MsgId.InputCheckLineString, delegate (ReqInputCheckLineString req)
                        {
                            req.Line = imgName;
                        }, delegate(ResInputCheckLineString res){
                            ExtentOfTips.Fly("验证成功");
                        },true);
                        page.gameObject.SetActive(false);
                    });
                });
            }
        });
        net.RegistFunc<GameLineNoticeNotify>(MsgId.GameLineNoticeNotify, delegate (GameLineNoticeNotify n)
        {
            lineMsg.Enqueue(n.Msg);
            EventManager.Invoke("New_Broadcast");
        });
        net.RegistFunc<MapAutoKickNotify>(MsgId.MapAutoKickNotify, delegate (MapAutoKickNotify n)
        {
            ExtentOfTips.Alert("副本已自动退出");
        });
        net.RegistFunc<GuildTransportNotify>(MsgId.GuildTransportNotify, delegate (GuildTransportNotify n)
        {
            BattleInstance battle = BattleAreaManager.GetBattle(BattleType.InstanceBattle);
            battle.index = 0;
            int huanggongMapId = 0;
            // Each stops at the first config whose GuildKind is 2 (the callback returns false); if
            // none matches, the map id stays 0.
            PlanTable.ConfigManager.GetConfigList<PlanTable.Instance>().Each(delegate (PlanTable.Instance cnf)
            {
                if (cnf.GuildKind == 2)
                {
                    huanggongMapId = cnf.Id;
                    return false;
                }
                return true;
            });
            battle.curMapCnf = extendOfConfig.GetConfigById<PlanTable.Instance>(huanggongMapId);
            // Leaves the current instance first; only after that reply are monsters cleared and
            // entry to the found map requested with MId 0 and Fast set. The entry reply handler
            // does nothing.
            net.SendAndListen<ReqGameInstanceLeave, ResGameInstanceLeave>(MsgId.GameInstanceLeave, delegate (ResGameInstanceLeave _)
            {
                battle.ClearAllMon(false);
                net.SendAndListen<ReqGameInstanceEnterMap,ResGameInstanceEnterMap>(MsgId.GameInstanceEnterMap, delegate (ReqGameInstanceEnterMap req)
                {
                    req.CnfMapId = huanggongMapId;
                    req.MId = 0;
                    req.Fast = true;
                }, delegate (ResGameInstanceEnterMap res){

                });
            });
        });
        net.RegistFunc<PkPointNotify>(MsgId.PkPointNotify, delegate (PkPointNotify n)
        {
            ServerData.GetRoleData().PkPint = n.Point;
            TopUI.instance.FlashTopStateBar();
        });
        net.RegistFunc<BeingKilledNotify>(MsgId.BeingKilledNotify, delegate (BeingKilledNotify n)
        {
            var role = ServerData.GetRoleData();
            // The equipment list is replaced with the server's list, not patched.
            role.Equip.Clear();
            role.Equip.AddRange(n.List);
            ServerData.ReadItemChange(n.ItemList);
            // The Add marks are set after ReadItemChange has already consumed the list, so they
            // reach only ItemShowWindows.
            foreach (var item in n.ItemList)
            {
                item.ChangeType = ChangeType.Add;
            }
            TipsManager.GetInstance().ItemShowWindows(n.ItemList, "您被击杀" + n.Killer + "，掉落下列装备");
        });
        net.RegistFunc<KilledPersonNotify>(MsgId.KilledPersonNotify, delegate (KilledPersonNotify n)
        {
            ServerData.ReadItemChange(n.ItemList);
            TipsManager.GetInstance().ItemShowWindows(n.ItemList, "您击杀" + n.DeadRole + "斩获下列装备");
        });
        net.RegistFunc<NewMailNotify>(MsgId.NewMailNotify, delegate (NewMailNotify n)
        {
            ServerData.mailBox.AddRange(n.MailList);
            EventManager.Invoke(EventManager.EType.NewMail_Received);
        });
        net.RegistFunc<ZeroTimeInvokeNotify>(MsgId.ZeroTimeInvokeNotify, delegate (ZeroTimeInvokeNotify n)
        {
            // ZeroTime_Out listeners run before ServerData.ZeroTime is called.
            EventManager.Invoke(EventManager.EType.ZeroTime_Out);
            ServerData.ZeroTime();
        });
        ListenItemChangeNotify(delegate (ItemChangeNotify data)
        {
            // The reward window appears only when Show is set; ServerData is updated either way.
            if (data.Show)
                TipsManager.GetInstance().ItemShowWindows(data.List, "恭喜获得");

            ServerData.ReadItemChange(data.List);
            EventManager.Invoke(EventManager.EType.ItemChangeChange);
        });

        net.RegistFunc<GuildEnterNotify>(MsgId.GuildEnterNotify, delegate (GuildEnterNotify notify)
        {
            var role = ServerData.GetRoleData();
            // Guild fields are written only when role data is loaded, but the tip always shows; an
            // empty GuildName is read as removal from the guild.
            if (role != null)
            {
                role.GuildName = notify.GuildName;
                role.GuildId = notify.GuildId;
            }

            if (!string.IsNullOrEmpty(notify.GuildName))
                ExtentOfTips.Fly("你已经通过行会  " + notify.GuildName + "  的审核");
            else
                ExtentOfTips.Fly("你被会长请离行会，另谋高就吧");
        });
        net.RegistFunc<AttributeNotify>(MsgId.AttributeNotify, delegate (AttributeNotify n)
        {
            ServerData.GetRoleData().RoleAttribute = n.Sum;
            EventManager.Invoke(EventManager.EType.AttributeChange);
        });
        net.RegistFunc<GuildRequestNotify>(MsgId.GuildRequestNotify, delegate (GuildRequestNotify notify)
        {
            ExtentOfTips.Fly("新的成员申请");
        });
        net.RegistFunc<EquipListFlashNotify>(MsgId.EquipListFlashNotify, delegate (EquipListFlashNotify n)
        {
            var role = ServerData.GetRoleData();
            role.Equip.Clear();
            role.Equip.AddRange(n.List);
        });
        net.RegistFunc<ChargeNotify>(MsgId.ChargeNotify, delegate (ChargeNotify notify)
        {
            ServerData.ReadItemChange(notify.Item);
            ServerData.GetRoleData();
            // Listeners of this event run before ChargeAmount is increased by notify.Count.
            EventManager.Invoke("充值");
            ServerData.GetRoleData().ChargeAmount += notify.Count;
            TipsManager.GetInstance().ItemShowWindows(notify.Item, "购买成功");
        });
    }

    /// <summary>
    /// Each uid becomes a MailUidList entry with value false, and needWait true shows a loading
    /// mask until the reply. TakeMailReward and DeleteMail build their requests the same way.
    /// </summary>
    public void ReadMail(Action<ResReadMail> res, params string[] uids)
    {
        net.SendAndListen<ReqReadMail,ResReadMail>(MsgId.ReadMail, delegate (ReqReadMail req)
        {
            foreach (var uid in uids)
            {
                req.MailUidList.Add(uid, false);
            }
        },res,true);
    }

    public void TakeMailReward(Action<ResTakeRewardMail> res, params string[] uids)
    {
        net.SendAndListen<ReqTakeRewardMail,ResTakeRewardMail> (MsgId.TakeRewardMail, delegate (ReqTakeRewardMail req)
        {
            foreach (var uid in uids)
            {
                req.MailUidList.Add(uid, false);
            }
        },res,true);
    }

    public void DeleteMail(Action<ResDeleteMail> res, params string[] uids)
    {
        net.SendAndListen<ReqDeleteMail,ResDeleteMail>(MsgId.DeleteMail, delegate (ReqDeleteMail req)
        {
            foreach (var uid in uids)
            {
                req.MailUidList.Add(uid, false);
            }
        },res,true);
    }

    public static LogicService GetInstance()
    {
        return instance;
    }

    public void TakeItemFormStorage(Item item, Action call)
    {
        // The reply handler is registered after sending and removes the item from local storage
        // before invoking call.
        net.SendDataToServer<ReqTakeItemFormStorage>(MsgId.TakeItemFormStorage, (req) => { req.ItemUid = item.ItemUUID; });
        net.RegistFunc<ResTakeItemFormStorage>(MsgId.TakeItemFormStorage, res =>
        {
            ServerData.DelFormStorage(item);
            call();
        });
    }

    public void InsertStorage(Item item, Action call)
    {
        net.SendDataToServer<ReqInsertItemToStorage>(MsgId.InsertItemToStorage, req => req.ItemUid = item.ItemUUID);
        // Count is captured at send time and written back after TakeItemFromPackage, so
        // InsertToStorage receives the item with that count.
        var count = item.Count;
        net.RegistFunc<ResInsertItemToStorage>(MsgId.InsertItemToStorage, delegate (ResInsertItemToStorage res)
        {
            ServerData.TakeItemFromPackage(item);
            item.Count = count;
            ServerData.InsertToStorage(item);
            // Exceptions thrown by the caller's callback are caught and discarded, so they do not
            // propagate out of this reply handler.
            try
            {
                call();
            }
            catch (Exception) { }
        });
    }

    /// <summary>
    /// Like the other plain wrappers below, sends without a loading mask, then registers res under
    /// the same message id.
    /// </summary>
    public void ChangeMap(Action<ReqChangeMap> req, Action<ResChangeMap> res)
    {
        net.SendDataToServer<ReqChangeMap>(MsgId.ChangeMap, req);
        net.RegistFunc<ResChangeMap>(MsgId.ChangeMap, res);
    }

    public void LoginToSer(Action<ResLogin> res)
    {
        // Uses the token stored by the last StartNet call.
        net.SendDataToServer<ReqLogin>(MsgId.Login, (req) => { req.Token = token; });
        net.RegistFunc<ResLogin>(MsgId.Login, res);
    }

    public void CreateRole(Action<ReqCreateNewRole> req, Action<ResCreateNewRole> res)
    {
        net.SendDataToServer<ReqCreateNewRole>(MsgId.CreateNewRole, req);
        net.RegistFunc<ResCreateNewRole>(MsgId.CreateNewRole, res);
    }

    /// <summary>
    /// RegistNotify uses this for the item-change push; other callers can register through it as
    /// well.
    /// </summary>
    public void ListenItemChangeNotify(Action<ItemChangeNotify> action)
    {
        net.RegistFunc<ItemChangeNotify>(MsgId.ItemChangeNotify, action);
    }

    public void BuyShopItem(Action<ReqBuyShopItem> req, Action<ResBuyShopItem> res)
    {
        net.SendDataToServer<ReqBuyShopItem>(MsgId.BuyShopItem, req);
        net.RegistFunc<ResBuyShopItem>(MsgId.BuyShopItem, res);
    }

    public void ReqEquip(Action<ReqEquipItem> req, Action<ResEquipItem> res)
    {
        net.SendDataToServer<ReqEquipItem>(MsgId.EquipItem, req);
        net.RegistFunc<ResEquipItem>(MsgId.EquipItem, res);
    }

    public void ReqUseItem(Action<ReqUsedItem> req, Action<ResUsedItem> res)
    {
        net.SendDataToServer<ReqUsedItem>(MsgId.UsedItem, req);
        net.RegistFunc<ResUsedItem>(MsgId.UsedItem, res);
    }

    public void EnterGame(Action res)
    {
        // Sends an empty request and adapts the typed reply to a parameterless callback; no
        // loading mask.
        net.SendAndListen<ReqEnterGame,ResEnterGame>(MsgId.EnterGame, delegate (ResEnterGame _)
        {
            res?.Invoke();
        },false);
    }

    public void ReqRebirth(Action<ReqRebirth> req, Action<ResRebirth> res)
    {
        net.SendDataToServer<ReqRebirth>(MsgId.Rebirth, req);
        net.RegistFunc<ResRebirth>(MsgId.Rebirth, res);
    }

    public void ReqEquipStrengthen(Action<ReqEquipStrengthen> req, Action<ResEquipStrengthen> res)
    {
        net.SendDataToServer<ReqEquipStrengthen>(MsgId.EquipStrengthen, req);
        net.RegistFunc<ResEquipStrengthen>(MsgId.EquipStrengthen, res);
    }

    public void ReqPractice(Action<ReqPractice> req, Action<ResPractices> res)
    {
        net.SendDataToServer<ReqPractice>(MsgId.Practice, req);
        net.RegistFunc<ResPractices>(MsgId.Practice, res);
    }
}
