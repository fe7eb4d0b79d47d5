/*
 * Keeps the client's chat history and its connection to the chat server. InitSer stores the
 * address and port, and StartServer then loads the mask word list and connects. On connect it
 * sends an assign request, which the server answers with history that replaces the world list.
 * Each chat push is passed through maskWords, appended to the world list or to a guild list keyed
 * by Way (each capped at 50), and shown on the battle chat page, and a NewChat event is raised. A
 * callback set by ListenSelfChat runs once, on the next chat push.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Chat;

public class ChatService : MonoBehaviour
{
    /// <summary>
    /// Shared world history, oldest first; AddWorldMsg trims it back to 50 entries.
    /// </summary>
    public static List<ResChat> hisChat_world = new List<ResChat>();
    /// <summary>
    /// Guild histories keyed by the message's Way value, each trimmed to 50 like the world list.
    /// </summary>
    public static Dictionary<string, List<ResChat>> hisChat_guild = new Dictionary<string, List<ResChat>>();
    public SocketTcp net;
    private static string addr;
    private static int port;
    /// <summary>
    /// Mask lines grouped by their character length; LoadMaskWord adds to it on every call.
    /// </summary>
    private static Dictionary<int, List<string>> wordLengthMap = new Dictionary<int, List<string>>();
    private static ChatService instance;
    /// <summary>
    /// One-shot callback: the next chat push of any kind invokes it and then clears it.
    /// </summary>
    private System.Action chatcall;

    private void AddWorldMsg(ResChat msg)
    {
        hisChat_world.Add(msg);
        // With 50 entries, adding one makes Count 51, so index 0 (the oldest) is dropped and 50
        // remain.
        if (hisChat_world.Count > 50)
            hisChat_world.RemoveAt(0);
    }

    /// <summary>
    /// Returns the list the message landed in so the caller can show it directly; an unseen Way
    /// gets a new one-element list.
    /// </summary>
    private List<ResChat> AddGuildMsg(ResChat msg)
    {
        List<ResChat> list = hisChat_guild.GetValue(msg.Way);
        if (list == null)
        {
            list = new List<ResChat>() { msg };
            hisChat_guild.Add(msg.Way, list);
            return list;
        }
        list.Add(msg);
        if (list.Count > 50)
            list.RemoveAt(0);
        return list;
    }

    private void Awake()
    {
        instance = this;
    }

    public static ChatService GetInstance()
    {
        return instance;
    }

    private void LoadMaskWord()
    {
        string[] lines = ResourcesLoader.Load<TextAsset>("etc_p/mask").text.Split('\n');
        foreach (var line in lines)
        {
            if (wordLengthMap.TryGetValue(line.Length, out List<string> list))
                list.Add(line);
            else
            {
                list = new List<string>();
                list.Add(line);
                wordLengthMap[line.Length] = list;
            }
        }
    }

    /// <summary>
    /// Any text containing '@' is replaced entirely by "*" and flagged illegal; all other text
    /// comes back unchanged.
    /// </summary>
    public static string maskWords(string msg, out bool illegal)
    {
        illegal = false;
        if (msg.Contains("@"))
        {
            illegal = true;
            return "*";
        }
        return msg;
    }

    private static string replaceThis(string line, params string[] mask)
    {
        foreach (var s in mask)
            line = line.Replace(s, "");
        return line;
    }

    /// <summary>
    /// Bubble sort by Time, ascending; only strictly greater times swap, so equal times keep their
    /// order. Example: times 3,1,2 become 1,2,3.
    /// </summary>
    private void sortChat(List<ResChat> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            for (int j = 0; j < list.Count - 1; j++)
            {
                if (list[j].Time > list[j + 1].Time)
                {
                    var m = list[j];
                    list[j] = list[j + 1];
                    list[j + 1] = m;
                }
            }
        }
    }

    public void StartServer()
    {
        LoadMaskWord();
        // Without a prior InitSer giving a non-empty address and non-zero port, nothing connects
        // and no handlers are registered.
        if (string.IsNullOrEmpty(addr) || port == 0) return;
        net = SocketTcp.NewInstance(addr, port, transform, delegate
        {
            LoggerHelper.Error("聊天服登录成功");
            net.SendDataToServer<ReqAssignToServer>(MsgId.AssignToServer, delegate (ReqAssignToServer req)
            {
                req.UserId = ServerData.GetRoleData().UUID + "";
            }, false);
            net.RegistFunc<ResAssignToServer>(MsgId.AssignToServer, delegate (ResAssignToServer res)
            {
                // Replaces rather than appends; the server history is not trimmed here, and the 50
                // cap applies from the next AddWorldMsg.
                hisChat_world.Clear();
                hisChat_world.AddRange(res.HistoryChat);
                sortChat(hisChat_world);
                UIManager.GetUI<ChatPageBattle>(UIManager.UIType.ChatPageBattle)
                    ?.Show(hisChat_world, ChatPageBattle.ChatMsgType.World);
            });
            net.RegistFunc<ResChat>(MsgId.Chat, delegate (ResChat res)
            {
                chatcall?.Invoke();
                chatcall = null;
                // Guild messages go only to their guild list and return early, so they never enter
                // the world history.
                if (res.Kind == ChatKind.Guild)
                {
                    if (!string.IsNullOrEmpty(res.Msg))
                        res.Msg = maskWords(res.Msg, out bool illegal);

                    UIManager.GetUI<ChatPageBattle>(UIManager.UIType.ChatPageBattle)?.Show(AddGuildMsg(res),ChatPageBattle.
                        ChatMsgType.Guild);
                    EventManager.Invoke(EventManager.EType.NewChat);
                    return;
                }
                if (!string.IsNullOrEmpty(res.Msg))
                    res.Msg = maskWords(res.Msg, out bool illegal1);
                AddWorldMsg(res);
                UIManager.GetUI<ChatPageBattle>(UIManager.UIType.ChatPageBattle)?.Show(hisChat_world, ChatPageBattle.ChatMsgType.World);
                EventManager.Invoke(EventManager.EType.NewChat);
            });
        });

        // On a connection error the assign request is sent again with the current role's UUID.
        net.RegisterErrorMsg(() =>
        {
            net.SendDataToServer<ReqAssignToServer>(MsgId.AssignToServer, delegate (ReqAssignToServer req)
            {
                req.UserId = ServerData.GetRoleData().UUID + "";
            }, false);
        }, false);
    }

    public void ListenSelfChat(Action call)
    {
        chatcall = call;
    }

    public static void InitSer(string addr, int port)
    {
        ChatService.addr = addr;
        ChatService.port = port;
    }

    public void SendChatMsg(Action<ReqChat> req)
    {
        net.SendDataToServer<ReqChat>(MsgId.Chat, req, false);
    }
}
