/*
 * Runs the battle screen's chat panel with system, world and guild tabs. System messages live in a
 * static list capped at 100 entries. Awake wires the send button and the tab toggles; each tab
 * sets chatType and redraws, and both Show overloads ignore calls whose type doesn't match the
 * current tab. Sending strips line breaks and spaces, checks length and a 31 second gap, then
 * sends through ChatService. The first switch to the guild tab joins the guild channel and merges
 * the returned history into the cached list before showing it.
 */
using System;
using System.Collections.Generic;
using Chat;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 战斗界面的聊天室
/// </summary>
public class ChatPageBattle : MonoBehaviour
{
    public static List<string> SystemMsgCollection = new List<string>();

    /// <summary>
    /// Keeps only the newest 100: adding the 101st message drops the oldest.
    /// </summary>
    public static void AddSystemMsg(string msg)
    {
        SystemMsgCollection.Add(msg);
        if (SystemMsgCollection.Count > 100)
        {
            SystemMsgCollection.RemoveAt(0);
        }
    }

    public enum ChatMsgType
    {
        System,
        World,
        Guild
    }

    private void Awake()
    {
        // The 系统消息 event redraws the system list, but Show ignores it unless the system tab is
        // active.
        EventManager.Add("系统消息", () => { Show(SystemMsgCollection); });
        var input = Utils.Find<InputField>(transform, "input");
        // Captured by the send closure, so the throttle state lives as long as this component and
        // resets when it is recreated.
        var lastSendTime = 0L;
        rect = Utils.Find<ScrollRect>(transform, "chatList");
        var send = transform.Find("send");
        var check = UIManager.GetInstance().CheckUnlockSystem(send, UIManager.SystemType.Chat, false);
        Utils.Btn(send, () =>
        {
            if (!check())
            {
                return;
            }

            if (chatType == ChatMsgType.System) //系统消息不能发
            {
                return;
            }

            var line = input.text;
            // Removes every space, not just leading and trailing ones, so "hi there" is sent as
            // "hithere"; the 40-character limit is measured after stripping.
            line = line.Replace("\n", "").Replace("\r", "").Replace(" ", "");
            if (string.IsNullOrEmpty(line))
            {
                ExtentOfTips.Fly("无法发送空消息");
                return;
            }

            if (line.Length > 40)
            {
                ExtentOfTips.Fly("消息过长");
                return;
            }

            // Only world sends update lastSendTime below, so the gap is measured from the last
            // world message.
            if (UtilsExtend.CurTimeOfSeconds() - lastSendTime < 31)
            {
                ExtentOfTips.Fly("发送太频繁啦");
                return;
            }

            var chatService = ChatService.GetInstance();
            if (chatType == ChatMsgType.World)
            {
                chatService.SendChatMsg((req) =>
                {
                    req.Kind = 1;
                    req.Msg = line;
                    req.Level = ServerData.RoleLevel();
                });
                lastSendTime = UtilsExtend.CurTimeOfSeconds();
            }
            else if (chatType == ChatMsgType.Guild)
            {
                chatService.SendChatMsg((req) =>
                {
                    req.Kind = 2;
                    req.Msg = line;
                    req.Level = ServerData.RoleLevel();
                });
            }

            // A ListenSelfChat callback is registered on every send attempt that passes the
            // checks, including guild sends.
            chatService.ListenSelfChat(() =>
            {
                rect.ScrollToY(1, 0.5f);
                input.text = "";
            });
        });

        content = transform.Find("chatList/Viewport/Content");
        content.CloseAllChild();
        //系统消息
        Utils.Find<Toggle>(transform, "chatKind/system").onValueChanged.AddListener(val =>
        {
            if (val)
            {
                chatType = ChatMsgType.System;
                Show(SystemMsgCollection);
            }
        });
        //世界消息
        Utils.Find<Toggle>(transform, "chatKind/worldBtn").onValueChanged.AddListener(val =>
        {
            if (val)
            {
                chatType = ChatMsgType.World;
                Show(ChatService.hisChat_world, ChatMsgType.World);
            }
        });
        //公会消息
        Utils.Find<Toggle>(transform, "chatKind/guildBtn").onValueChanged.AddListener(val =>
        {
            if (val)
            {
                chatType = ChatMsgType.Guild;
                // GuildName serves as the troop id. When it is empty, chatType has already
                // switched to Guild, so system and world redraws are ignored until another tab is
                // chosen.
                var troopId = ServerData.GetRoleData().GuildName;
                if (string.IsNullOrEmpty(troopId))
                {
                    ExtentOfTips.Fly("你还没有工会");
                    return;
                }

                // Only the first guild selection asks the server to change troop and loads
                // history; later selections show the cached list.
                if (!guildEnter)
                {
                    ChatService.GetInstance().net.SendAndListen<ReqChangeTroop, ResChangeTroop>(
                        MsgId.ChangeTroop,
                        (req) => { req.TroopId = troopId; },
                        (res) =>
                        {
                            guildEnter = true;
                            if (!ChatService.hisChat_guild.TryGetValue(troopId, out var chats))
                            {
                                chats = new List<ResChat>();
                                ChatService.hisChat_guild[troopId] = chats;
                            }

                            chats.AddRange(res.HistoryChat);
                            Show(chats, ChatMsgType.Guild);
                        });
                    return;
                }

                // If no list is cached for the guild, chat stays null and Show clears the rows.
                ChatService.hisChat_guild.TryGetValue(ServerData.GetRoleData().GuildName, out var chat);
                Show(chat, ChatMsgType.Guild);
                return;
            }
        });
        UIManager.SetUI(gameObject, UIManager.UIType.ChatPageBattle);
    }


    private void Start()
    {
        Show(SystemMsgCollection);
    }

    private void OnEnable()
    {
        // Stops any running scroll tween before jumping, so an old tween can't override the new
        // position.
        rect.DOKill();
        rect.ScrollToY(1f);
    }

    private bool guildEnter = false;
    private ChatMsgType chatType = ChatMsgType.System;
    private Transform content;
    private ScrollRect rect;

    /// <summary>
    /// Treats the value as Unix seconds; ToLocalTime converts it as UTC. "hh" is a 12-hour clock
    /// without AM/PM, so 15:30 shows as 03:30.
    /// </summary>
    string timeStamp(long timeStampSec)
    {
        System.DateTime startTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
        var dateTime = startTime.AddSeconds(timeStampSec);
        dateTime = dateTime.ToLocalTime();
        return dateTime.ToString("MM/dd hh:mm");
    }

    public void Show(List<string> chats)
    {
        if (chatType != ChatMsgType.System)
        {
            return;
        }

        if (chats == null || chats.Count == 0)
        {
            content.CloseAllChild();
            return;
        }

        // ReloadViewListWithOldChild reuses existing rows and returns the next row index;
        // ButtonUnset is applied because the same rows carry a copy-name button when used for
        // chat.
        var index = 0;
        foreach (var chat in chats)
        {
            index = content.ReloadViewListWithOldChild(index, (child) =>
            {
                child.GetComponent<Text>().text = $"[系统]: {chat}";
                Utils.ButtonUnset(child);
            });
        }

        // Only when the view sits below 0.1 normalized does it kill any scroll tween and move to
        // 1.
        if (rect.verticalNormalizedPosition < 0.1f)
        {
            rect.DOKill();
            rect.ScrollToY(1);
        }
    }

    public void Show(List<ResChat> chats, ChatMsgType msgType)
    {
        if (chatType != msgType)
        {
            return;
        }

        if (chats == null || chats.Count == 0)
        {
            content.CloseAllChild();
            return;
        }

        var index = 0;
        UtilsExtend.Each<ResChat>(chats, chat =>
        {
            index = content.ReloadViewListWithOldChild(index, (child) =>
            {
                // Each row shows a green server tag, the send time, the sender name in yellow and
                // the message; clicking the row copies the sender name.
                child.GetComponent<Text>().text =
                    $"{$"[{chat.ServerName}]".ColorText("green")} {timeStamp(chat.Time)} {chat.SelfName.ColorText("yellow")}: {chat.Msg}";
                Utils.Btn(child, () => { chat.SelfName.CopyToClibord(); });
            });
            return true;
        });
        if (rect.verticalNormalizedPosition < 0.1f)
        {
            rect.DOKill();
            rect.ScrollToY(1);
        }
    }
}
