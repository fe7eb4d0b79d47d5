// Stand-in for the game's login server: accounts (register, log in, change password), the bulletin,
// the server list and choosing a server (a token and the logic and chat addresses from the settings).
using System;
using System.Collections.Generic;
using LoginSer;

namespace GameServer
{
    public class LoginServer : FrameServer
    {
        public LoginServer(World world) : base("login", world)
        {
            On<ReqRegisterNewUser>(MsgId.RegisterNewUser, RegisterNewUser);
            On<ReqLoginToSer>(MsgId.LoginToSer, LoginToSer);
            On<ReqSDKLogin>(MsgId.SDKLogin, SDKLogin);
            On<ReqChangePwd>(MsgId.ChangePwd, ChangePwd);
            On<ReqBulletin>(MsgId.Bulletin, Bulletin);
            On<ReqChooseGameSer>(MsgId.ChooseGameSer, ChooseGameSer);
        }

        private void RegisterNewUser(Session s, ReqRegisterNewUser req)
        {
            if (string.IsNullOrEmpty(req.Account) || string.IsNullOrEmpty(req.Pwd))
            {
                s.Error(MsgId.RegisterNewUser, "账号和密码不能为空", 1);
                return;
            }
            if (world.Accounts.ContainsKey(req.Account))
            {
                s.Error(MsgId.RegisterNewUser, "账号已存在", 1);
                return;
            }
            world.Accounts[req.Account] = req.Pwd;
            Log("registered: " + req.Account);
            s.Send(MsgId.RegisterNewUser, new ResRegisterNewUser() { Succeed = true });
        }

        private void LoginToSer(Session s, ReqLoginToSer req)
        {
            if (req.Account == null || !world.Accounts.TryGetValue(req.Account, out string pwd) || pwd != req.Pwd)
            {
                Log("login refused: " + req.Account);
                s.Error(MsgId.LoginToSer, "账号或密码错误", 1);
                return;
            }
            Log("login: " + req.Account);
            s.Account = req.Account;
            s.Send(MsgId.LoginToSer, new ResLoginToSer() { ServerList = ServerList(req.Account) });
        }

        // An SDK user id is its own account (created on first sight).
        private void SDKLogin(Session s, ReqSDKLogin req)
        {
            if (string.IsNullOrEmpty(req.UserId))
            {
                s.Error(MsgId.SDKLogin, "登录失败", 1);
                return;
            }
            if (!world.Accounts.ContainsKey(req.UserId))
                world.Accounts[req.UserId] = req.Sign ?? "";
            s.Account = req.UserId;
            s.Send(MsgId.SDKLogin, new ResSDKLogin() { ServerList = ServerList(req.UserId), Account = req.UserId, Pwd = world.Accounts[req.UserId] });
        }

        private void ChangePwd(Session s, ReqChangePwd req)
        {
            if (req.Account == null || !world.Accounts.TryGetValue(req.Account, out string pwd) || pwd != (req.OldPwd ?? ""))
            {
                s.Error(MsgId.ChangePwd, "账号或密码错误", 1);
                return;
            }
            if (string.IsNullOrEmpty(req.NewPwd))
            {
                s.Error(MsgId.ChangePwd, "新密码不符合规则", 1);
                return;
            }
            world.Accounts[req.Account] = req.NewPwd;
            s.Send(MsgId.ChangePwd, new ResChangePwd() { Succeed = true });
        }

        private void Bulletin(Session s, ReqBulletin req)
        {
            s.Send(MsgId.Bulletin, new ResBulletin() { Line = world.Bulletin });
        }

        private void ChooseGameSer(Session s, ReqChooseGameSer req)
        {
            if (s.Account == null)
            {
                s.Error(MsgId.ChooseGameSer, "请先登录", 1);
                return;
            }
            if (req.ChooseUid != world.ServerUid)
            {
                s.Error(MsgId.ChooseGameSer, "服务器不存在", 1);
                return;
            }
            string token = Guid.NewGuid().ToString("N");
            world.Tokens[token] = s.Account;
            world.LastServer[s.Account] = req.ChooseUid;
            s.Send(MsgId.ChooseGameSer, new ResChooseGameSer()
            {
                Addr = world.Settings["LogicAddr"],
                Port = int.Parse(world.Settings["LogicPort"]),
                Token = token,
                ChatAddr = world.Settings["ChatAddr"],
                ChatPort = int.Parse(world.Settings["ChatPort"]),
            });
        }

        private List<LoginSer.ServerInfo> ServerList(string account)
        {
            world.Roles.TryGetValue(account, out Role role);
            world.LastServer.TryGetValue(account, out string last);
            return new List<LoginSer.ServerInfo>()
            {
                new LoginSer.ServerInfo()
                {
                    Uid = world.ServerUid,
                    Name = world.ServerName,
                    State = 0,
                    OnlineCnt = 0,
                    Index = 1,
                    Recommend = true,
                    Last = last == world.ServerUid,
                    RoleName = role?.Info?.Name ?? "",
                    Level = role?.Info?.Level ?? 0,
                }
            };
        }
    }
}
