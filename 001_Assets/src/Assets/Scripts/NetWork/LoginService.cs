/*
 * Keeps one connection to the login server and sends its requests: bulletin, login, choice of game
 * server and account creation. Awake puts the component in a static field for GetInstance, and
 * Start connects at once. The last account, password and server uid stay in static fields, so a
 * later ConnectToLogin with a token callback can log in again with them, choose the same server,
 * close the connection and pass the new token on. Replies arrive at the callbacks given to
 * SendAndListen.
 */
using UnityEngine;
using System;
using LoginSer;

public class LoginService : MonoBehaviour
{
    public SocketTcp net;
    public string bulletin;
    private static LoginService instance;
    private static string account;
    private static string pwd;
    private static string serverUid;
    private static int version = 1;

    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        ConnectToLogin(transform, null);
    }

    public static LoginService GetInstance()
    {
        return instance;
    }

    //连上登录服；token != null 时用上次的账号和所选的服重新登录，拿到新的 token
    public void ConnectToLogin(Transform trans, Action<string> token)
    {
        // Given as the connect callback to both NewInstance and Reconnect. It asks for the
        // bulletin every time, and runs the re-login chain only when a token callback exists and
        // an earlier login and server choice left an account and a uid.
        Action connected = delegate
        {
            RequestBulletin();
            if (token == null || string.IsNullOrEmpty(account) || string.IsNullOrEmpty(serverUid)) return;
            LoginToServer(account, pwd, delegate (ResLoginToSer res)
            {
                SwitchToServer(serverUid, delegate (ResChooseGameSer ser)
                {
                    // The connection is closed before the token is handed on.
                    CloseNet();
                    token(ser.Token);
                });
            });
        };
        // The socket and its handlers are set up once; later calls only reconnect, so the handlers
        // are not added a second time.
        if (net == null)
        {
            net = SocketTcp.NewInstance(ServerConfig.Get("LoginAddr"), ServerConfig.GetInt("LoginPort"), trans, connected);
            net.RegistFunc<NewClientNotify>(MsgId.NewClientNotify, delegate (NewClientNotify n)
            {
                ExtentOfTips.Alert("有新版本，请更新\n" + n.Url);
            });
            net.RegisterErrorMsg(RequestBulletin, false);
        }
        else
            net.Reconnect(connected);
    }

    private void RequestBulletin()
    {
        net.SendAndListen<ReqBulletin, ResBulletin>(MsgId.Bulletin, delegate (ResBulletin res)
        {
            bulletin = res.Line;
            EventManager.Invoke(EventManager.EType.BulletinChange);
        });
    }

    public void LoginToServer(string acc, string password, Action<ResLoginToSer> res)
    {
        // Stored before any reply arrives, whatever the result of the login.
        account = acc;
        pwd = password;
        net.SendAndListen<ReqLoginToSer, ResLoginToSer>(MsgId.LoginToSer, delegate (ReqLoginToSer req)
        {
            req.Account = acc;
            req.Pwd = password;
            req.Version = version;
        }, res);
    }

    public void SwitchToServer(string uid, Action<ResChooseGameSer> res)
    {
        serverUid = uid;
        net.SendAndListen<ReqChooseGameSer, ResChooseGameSer>(MsgId.ChooseGameSer, delegate (ReqChooseGameSer req)
        {
            req.ChooseUid = uid;
        }, res);
    }

    public void CreateAccount(string acc, string password, Action<ResRegisterNewUser> res)
    {
        net.SendAndListen<ReqRegisterNewUser, ResRegisterNewUser>(MsgId.RegisterNewUser, delegate (ReqRegisterNewUser req)
        {
            req.Account = acc;
            req.Pwd = password;
            req.DeviceId = "";
            req.Email = "";
            req.Platform = Application.platform.ToString();
        }, res);
    }

    public void CloseNet()
    {
        net?.CloseAll();
    }
}
