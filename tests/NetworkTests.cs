/*
 * Tests the hot-fix SocketTcp client directly against a GameServer process, without the player.
 * Each instance makes its own temp folder, writes a ServerConfig.txt with ports from FreePort,
 * starts the server and waits for its ready line. Dispose kills the server, resets Engine and
 * deletes the folder. There is no real frame loop, so StepUntil calls Engine.Step until a callback
 * has set a flag. Connecting, requests, disconnects and replies are all observed through such
 * flags.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LoginSer;
using Serializer;
using UnityEngine;
using Xunit;

// SocketTcp (hot-fix) over TcpNet against the GameServer stand-in, started on free ports; the frame loop is Engine.Step.
[Collection("GameServer")]
public class NetworkTests : IDisposable
{
    /// <summary>
    /// A unique folder per test instance keeps each server's config and data apart.
    /// </summary>
    private readonly string dir = Path.Combine(Path.GetTempPath(), "net-" + Guid.NewGuid().ToString("N"));
    private readonly int loginPort;
    private Process server;

    public NetworkTests()
    {
        Directory.CreateDirectory(dir);
        // Only the login port is kept, since these tests connect only to login; the other ports
        // are written so the server has somewhere to bind them.
        loginPort = FreePort();
        File.WriteAllText(Path.Combine(dir, "ServerConfig.txt"),
            "LoginAddr=127.0.0.1\nLoginPort=" + loginPort + "\nLogicAddr=127.0.0.1\nLogicPort=" + FreePort() +
            "\nChatAddr=127.0.0.1\nChatPort=" + FreePort() + "\nUpdateUrl=127.0.0.1:" + FreePort() + "/download/textMir\n");
        StartServer();
    }

    public void Dispose()
    {
        StopServer();
        Engine.Reset();
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }

    private static int FreePort()
    {
        // Port 0 lets the OS choose a free port, and the listener is stopped at once so the server
        // can bind that port.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    private void StartServer()
    {
        // The config path and the data folder go to the server as its two quoted arguments.
        server = Programs.Start(Programs.Build("GameServer/GameServer.exe"), "\"" + Path.Combine(dir, "ServerConfig.txt") + "\" \"" + dir + "\"");
        var ready = new ManualResetEventSlim();
        server.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("GameServer ready")) ready.Set(); };
        // The empty handler lets BeginErrorReadLine drain stderr as the server runs; Assert.True
        // then fails the test if no ready line comes within 20 s.
        server.ErrorDataReceived += (s, e) => { };
        server.BeginOutputReadLine();
        server.BeginErrorReadLine();
        Assert.True(ready.Wait(20000));
    }

    private void StopServer()
    {
        if (!server.HasExited) server.Kill();
        // Also used in the middle of the reconnect test, so the wait makes sure the process has
        // ended before StartServer runs again.
        server.WaitForExit();
    }

    private static bool StepUntil(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        // Each pass advances the engine by 0.02 s and sleeps 5 ms, giving up after 10 s of wall
        // time.
        while (!done() && clock.ElapsedMilliseconds < 10000)
        {
            Engine.Step(0.02f);
            Thread.Sleep(5);
        }
        // done() is checked again so a flag set during the last step still counts.
        return done();
    }

    private SocketTcp ConnectToLogin()
    {
        bool connected = false;
        var net = SocketTcp.NewInstance("127.0.0.1", loginPort, new GameObject("net").transform, () => connected = true);
        Assert.True(StepUntil(() => connected));
        return net;
    }

    /// <summary>
    /// The response callback stores the reply in res, and the null check on it is what StepUntil
    /// waits for.
    /// </summary>
    private static T Request<TReq, T>(SocketTcp net, Enum msgId, Action<TReq> req) where TReq : ISerializable, new() where T : class, ISerializable, new()
    {
        T res = null;
        net.SendAndListen<TReq, T>(msgId, req, r => res = r);
        Assert.True(StepUntil(() => res != null));
        return res;
    }

    [Fact]
    public void RequestGetsItsResponse()
    {
        var net = ConnectToLogin();
        Assert.True(Request<ReqRegisterNewUser, ResRegisterNewUser>(net, MsgId.RegisterNewUser, r => { r.Account = "acc"; r.Pwd = "pwd"; }).Succeed);
        var res = Request<ReqLoginToSer, ResLoginToSer>(net, MsgId.LoginToSer, r => { r.Account = "acc"; r.Pwd = "pwd"; });
        Assert.NotEmpty(res.ServerList);
    }

    [Fact]
    public void ReconnectsAfterTheServerDropsTheConnection()
    {
        var net = ConnectToLogin();
        bool lost = false, back = false;
        net.OnDisconnected(() => lost = true);
        StopServer();
        Assert.True(StepUntil(() => lost));

        StartServer();
        // Reconnect is called only after the old connection is reported lost and a new server is
        // up.
        net.Reconnect(() => back = true);
        Assert.True(StepUntil(() => back));
        Assert.NotNull(Request<ReqBulletin, ResBulletin>(net, MsgId.Bulletin, null).Line);
    }

    [Fact]
    public void ErrorFrameReachesRegisterErrorMsg()
    {
        var net = ConnectToLogin();
        net.RegisterErrorMsg(null, false);
        bool? error = null;
        // ListenMsgIdWait gets a bool for the LoginToSer id; logging in as the unregistered
        // "nobody" must report true.
        net.ListenMsgIdWait((int)MsgId.LoginToSer, e => error = e);
        net.SendDataToServer<ReqLoginToSer>(MsgId.LoginToSer, r => { r.Account = "nobody"; r.Pwd = "x"; });
        Assert.True(StepUntil(() => error != null));
        Assert.True(error);
    }

    [Fact]
    public void FramedMessageSurvivesEncryptAndDecrypt()
    {
        byte[] key = Encoding.Default.GetBytes("PLACEKEY"), iv = Encoding.Default.GetBytes("PLACE_IV");
        byte[] payload = Proto.Marshal(new ReqLoginToSer() { Account = "账号", Pwd = "pwd", Version = 7 }).EncryptFromBytes(key, iv);
        // Frame layout: a 4-byte big-endian length counting the id and payload, a 4-byte id, then
        // the encrypted payload; a 32-byte payload gives a 40-byte frame whose length field reads
        // 36.
        byte[] frame = new byte[payload.Length + 8];
        (payload.Length + 4).IntoBytesBigEnd().CopyTo(frame, 0);
        ((int)MsgId.LoginToSer).IntoBytesBigEnd().CopyTo(frame, 4);
        payload.CopyTo(frame, 8);

        Assert.Equal(payload.Length + 4, frame.FromBytesBigEnd(0));
        // MsgId.LoginToSer must equal 2000 on the wire.
        Assert.Equal(2000, frame.FromBytesBigEnd(4));
        byte[] body = new byte[frame.Length - 8];
        Array.Copy(frame, 8, body, 0, body.Length);
        var back = new ReqLoginToSer();
        Proto.Unmarshal(body.DecryptFromBytes(key, iv), ref back);
        Assert.Equal("账号", back.Account);
        Assert.Equal("pwd", back.Pwd);
        Assert.Equal(7, back.Version);
    }
}
