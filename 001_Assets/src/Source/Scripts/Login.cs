/*
 * Drives the login screen: it restores cached credentials and volume, checks and submits the
 * login, registration and password-change forms, and switches between the prelogin, register,
 * password and server-list panels. A successful login stores the credentials and fills the server
 * list, highest Index first, with the last-used server on top. The chosen server's name and uid
 * live in PlayerCache, which the start button reads to switch servers, open the chat and logic
 * connections and enter the game. ServerInfo renders one server row with a coloured status mark,
 * and a bulletin event fills the bulletin panel and raises a red dot when its text differs from
 * the cached one.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
public class ServerInfo : MonoBehaviour
{
    Text serverName;
    Text state;
    /// <summary>
    /// Guards init so the Text lookups run only on the first Show.
    /// </summary>
    bool load;
    void init()
    {
        if (load) return;
        load = true;
        serverName = Utils.Find<Text>(transform, "name");
        state = Utils.Find<Text>(transform, "state");
    }
    public string Show(string name, int state)
    {
        init();
        // Any state outside 0 to 3 falls back to the same gray mark as state 2.
        var formatState = "<color=gray>维</color>";
        serverName.text = name;
        switch (state)
        {
            case 0:
                formatState = "<color=green>畅</color>";
                break;
            case 1:
                formatState = $"<color=red>火</color>";
                break;
            case 2:
                formatState = $"<color=gray>维</color>";
                break;
            case 3:
                formatState = $"<color=yellow>满</color>";
                break;
        }
        this.state.text = formatState;
        // The rich-text markup is returned as well, so callers can reuse the label.
        return formatState;
    }
}
public class Login : MonoBehaviour
{
    void Awake()
    {
        UIManager.SetUI(gameObject, UIManager.UIType.Login, false);
        // Volume defaults to full when no saved value exists.
        AudioListener.volume = PlayerCache.HasKey("gameVolume") ? PlayerCache.RestoreInUnity<float>("gameVolume") : 1.0f;

        var prelogin = transform.Find("prelogin");
        var assign = transform.Find("assign");


        InputField accountInputField = Utils.Find<InputField>(prelogin, "account");
        InputField pwdInputField = Utils.Find<InputField>(prelogin, "pwd");
        accountInputField.text = PlayerCache.RestoreInUnity<string>("userAccount");
        pwdInputField.text = PlayerCache.RestoreInUnity<string>("userPwd");
        Utils.Btn(prelogin.Find("loginBtn"), () =>
        {
            string account = accountInputField.text;
            string pwd = pwdInputField.text;
            // Login checks only emptiness and length; the space checks apply to registration
            // alone.
            if (account == "" || pwd == "")
            {
                ExtentOfTips.Fly("账号和密码不能为空");
                return;
            }
            if (account.Length > 20)
            {
                ExtentOfTips.Fly("账号不符合规范");
                return;
            }
            if (pwd.Length > 30)
            {
                ExtentOfTips.Fly("密码不符合规范");
                return;
            }
            loginSer(account, pwd);
        });
        Utils.AddBtnEvent(prelogin.Find("regiterBtn"), delegate
        {
            prelogin.gameObject.SetActive(false);
            assign.gameObject.SetActive(true);
        });
        Utils.AddBtnEvent(assign.Find("backBtn"), delegate
        {
            prelogin.gameObject.SetActive(true);
            assign.gameObject.SetActive(false);
        });

        var assign_account = assign.Find("account").GetComponent<InputField>();
        var assign_pwd1 = assign.Find("pwd1").GetComponent<InputField>();


        Utils.AddBtnEvent(assign.Find("btn"), delegate
        {
            string pwd1Str = assign_pwd1.text;
            string accountStr = assign_account.text;
            if (pwd1Str.Length > 30 || string.IsNullOrEmpty(pwd1Str)) { ExtentOfTips.Fly("密码不符合规范"); return; }
            // Both the ASCII space and the full-width space are rejected in new account names.
            if (accountStr.Length > 20 || string.IsNullOrEmpty(accountStr) || accountStr.Contains(" ") || accountStr.Contains("　")) { ExtentOfTips.Fly("账号不符合规范"); return; }
            LoginService.GetInstance().CreateAccount(accountStr, pwd1Str, delegate (LoginSer.ResRegisterNewUser res)
            {
                ExtentOfTips.Alert("注册成功", delegate
                {
                    assign_pwd1.text = "";
                    assign_account.text = "";
                    // The new credentials are copied into the login form so the user can log in
                    // straight away.
                    accountInputField.text = accountStr;
                    pwdInputField.text = pwd1Str;
                    prelogin.gameObject.SetActive(true);
                    assign.gameObject.SetActive(false);
                }, true);
            });
        });

        bulletin();
        changePwdPage();
    }

    public void serverBackToLogin()
    {
        var prelogin = transform.Find("prelogin");
        var serverList = transform.Find("serverList");
        serverList.gameObject.SetActive(false);
        prelogin.gameObject.SetActive(true);
    }
    void loginSer(string accountStr, string pwdStr)
    {
        var loginSer = LoginService.GetInstance();
        var prelogin = transform.Find("prelogin");
        var serverList = transform.Find("serverList");
        // The server list's back and start buttons are bound here, so they work only after a login
        // has been attempted.
        Utils.Btn(serverList.Find("backBtn"), serverBackToLogin);
        loginSer.LoginToServer(accountStr, pwdStr, delegate (LoginSer.ResLoginToSer res)
        {
            prelogin.gameObject.SetActive(false);
            serverList.gameObject.SetActive(true);
            // Credentials are cached in the response callback, after the server has answered, not
            // when the button is pressed.
            PlayerCache.StoreInUnity("userPwd", pwdStr);
            PlayerCache.StoreInUnity("userAccount", accountStr);
            Transform parent = serverList.Find("listOfSer/Viewport/Content");
            Transform lastNode = null;
            // Child 0 is kept as the row template before all children are closed, so the list
            // needs at least one row in the scene.
            Transform child = parent.GetChild(0);
            int index = 0;
            UtilsExtend.CloseAllChild(parent);
            // Read once before the loop; an empty value marks a first login with no server chosen
            // yet.
            var lastSerName = PlayerCache.HasKey("lastSelectServerName") ? PlayerCache.RestoreInUnity<string>("lastSelectServerName") : "";
            foreach (var ser in res.ServerList.OrderByDescending(c => c.Index))
            {
                index = UtilsExtend.ReloadViewListWithOldChild(parent, index, child, delegate (Transform info)
                {
                    var m_info = info.GetComponent<ServerInfo>();
                    if (ser.Last)
                    {
                        lastNode = info;
                    }
                    m_info.Show(ser.Name, ser.State);
                    var toggle = info.GetComponent<Toggle>();
                    toggle.isOn = ser.Last;

                    // With no cached choice, every row writes itself into the cache in turn, so
                    // the last one iterated is stored; e.g. with indexes 3, 2 and 1, server 1 is
                    // remembered.
                    if (string.IsNullOrEmpty(lastSerName))
                    {
                        PlayerCache.StoreInUnity("lastSelectServerName", ser.Name);
                        PlayerCache.StoreInUnity("lastSelectServerUid", ser.Uid);
                        toggle.isOn = true;
                    }

                    // Only a toggle turning on updates the cached choice; turning off leaves it.
                    toggle.onValueChanged.AddListener((val) =>
                    {
                        if (val)
                        {
                            PlayerCache.StoreInUnity("lastSelectServerName", ser.Name);
                            PlayerCache.StoreInUnity("lastSelectServerUid", ser.Uid);
                        }
                    });
                });
            }

            // The server flagged Last is moved to the top, ahead of the Index ordering.
            if (lastNode != null) lastNode.SetAsFirstSibling();
        });

        Utils.Btn(serverList.Find("startBtn"), () =>
        {
            // The selection comes from the cache, not from the toggles, so it may be a server
            // picked in an earlier session.
            var serverName = PlayerCache.RestoreInUnity<string>("lastSelectServerName");
            var serverUid = PlayerCache.RestoreInUnity<string>("lastSelectServerUid");
            if (string.IsNullOrEmpty(serverName)) { ExtentOfTips.Fly("未选择服务器"); return; }
            loginSer.SwitchToServer(serverUid, (LoginSer.ResChooseGameSer data) => {
                var loading = TipsManager.GetInstance().Loading("正在链接", 5f);
                // The login connection is closed before the chat and logic connections open with
                // the address, port and token from the reply.
                loginSer.CloseNet();
                ChatService.InitSer(data.ChatAddr, data.ChatPort);
                LogicService.GetInstance().StartNet(data.Addr, data.Port, data.Token, delegate ()
                {
                    // The loading mask ends only when the logic connection reports that it has
                    // started.
                    loading.EndMask();
                    gameObject.SetActive(false);
                    UIManager.GetInstance().EnterGame();
                });
            });
        });
    }

    void changePwdPage()
    {
        var pref = transform.Find("prelogin");
        var pwdPage = transform.Find("pwdPage");

        Utils.Btn(pref.Find("changePwdBtn"),
            () =>
            {
                pref.gameObject.SetActive(false);
                pwdPage.gameObject.SetActive(true);
            });


        Utils.Btn(pwdPage.Find("backBtn"), () =>
        {
            pref.gameObject.SetActive(true);
            pwdPage.gameObject.SetActive(false);
        });

        Utils.Btn(pwdPage.Find("btn"), () =>
      {
          var act = Utils.Find<InputField>(pwdPage, "account");
          var old = Utils.Find<InputField>(pwdPage, "oldInput");

          if (string.IsNullOrEmpty(act.text))
          {
              ExtentOfTips.Fly("账号名不能为空");
              return;
          }

          if (act.text.Length > 20)
          {
              ExtentOfTips.Fly("账号名不符合规则");
              return;
          }
          // The old password may be empty and only its length is limited, while the new one needs
          // 1 to 30 characters.
          if (old.text.Length > 30)
          {
              ExtentOfTips.Fly("老密码长度不符合规则");
              return;
          }

          var n1 = Utils.Find<InputField>(pwdPage, "pwd1");
          string n1Str = n1.text;
          if (string.IsNullOrEmpty(n1Str) || n1Str.Length > 30)
          {
              ExtentOfTips.Fly("新密码不符合规则");
              return;
          }

          LoginService.GetInstance().net.SendAndListen<LoginSer.ReqChangePwd, LoginSer.ResChangePwd>(LoginSer.MsgId.ChangePwd, req => {
              req.Account = act.text;
              req.OldPwd = old.text;
              req.NewPwd = n1Str;
          }, res => {
              ExtentOfTips.Alert("密码修改成功，请牢记密码", () =>
              {
                  pref.gameObject.SetActive(true);
                  pwdPage.gameObject.SetActive(false);
              });
          });
      });
    }



    void bulletin()
    {
        var listPage = transform.Find("serverList");
        // Cached text is read once here, so later bulletin events in the same session compare
        // against this startup value even after a newer one is stored.
        var last = PlayerCache.RestoreInUnity<string>("bulletin");
        Transform bulletinBtn = transform.Find("bulletinBtn");
        EventManager.Add(EventManager.EType.BulletinChange, () =>
        {
            var trans = this.transform.Find("bulletin");
            // The text and the close button are bound again on every bulletin event.
            Utils.Find<Text>(this.transform, "bulletin/page/text/v/c/content").text = LoginService.GetInstance().bulletin;
            Utils.Btn(trans.Find("page/close"), () =>
            {
                trans.gameObject.SetActive(false);
            });

            if (last != LoginService.GetInstance().bulletin)
            {
                bulletinBtn.SetOnRedDot();
                PlayerCache.StoreInUnity("bulletin", LoginService.GetInstance().bulletin);
            }
        });

        Utils.Btn(bulletinBtn,
            () =>
            {
                // Opening the panel clears the red dot.
                bulletinBtn.SetRedDotOff();
                this.transform.Find("bulletin").gameObject.SetActive(true);
            });
    }
}
