using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

// Runs the programs as a user would: the GameServer stand-in and the player, under mono. Tests that start the
// GameServer share this collection, so that they never run at once (the ports come from ServerConfig.txt).
[CollectionDefinition("GameServer", DisableParallelization = true)]
public class GameServerCollection { }

public static class Programs
{
    public static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", ".."));
    public static string Build(string path) { return Path.Combine(Repo, "build", path); }

    public static Process Start(string exe, string args, bool stdin = false)
    {
        var p = new Process
        {
            StartInfo = new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardInput = stdin,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
                WorkingDirectory = Repo,
            }
        };
        p.Start();
        return p;
    }

    // the GameServer stand-in serving build/StreamingAssets; returns once it says it is ready. Extra settings lines
    // (e.g. "NewRoleLevel=45", "NewRoleItems=2#2000") go to a copy of ServerConfig.txt given to it.
    public static Process StartServer(params string[] settings)
    {
        string config = Build("StreamingAssets/ServerConfig.txt");
        if (settings.Length > 0)
        {
            string copy = Path.Combine(Path.GetTempPath(), "ServerConfig-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(copy, File.ReadAllLines(config).Concat(settings));
            config = copy;
        }
        var server = Start(Build("GameServer/GameServer.exe"), "\"" + config + "\" \"" + Build("StreamingAssets") + "\"");
        var ready = new ManualResetEvent(false);
        server.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("GameServer ready")) ready.Set(); };
        server.ErrorDataReceived += (s, e) => { };
        server.BeginOutputReadLine();
        server.BeginErrorReadLine();
        ready.WaitOne(15000);
        return server;
    }

    public static void Stop(Process p)
    {
        if (!p.HasExited) p.Kill();
        p.WaitForExit();
    }

    public static string NewDataDir() { return Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid().ToString("N")); }

    // feeds the player these stdin lines (then quit) with a fresh data folder; returns everything it printed
    public static string RunPlayer(params string[] commands)
    {
        string data = NewDataDir();
        try { return RunPlayer(data, commands); }
        finally { try { Directory.Delete(data, true); } catch (IOException) { } }
    }

    public const string LoginPage = "Canvas/UIManager/login(Clone)";

    // player lines: register ACCOUNT (password = ACCOUNT), log in, choose the server and start (LogIn), then create the
    // role named ACCOUNT (≤5 characters, unique per server), wait for loadAllPage and close the offline-reward window
    public static string[] EnterGame(string account)
    {
        return new[] { "wait 4", "click " + LoginPage + "/prelogin/regiterBtn", "type " + LoginPage + "/assign/account " + account,
            "type " + LoginPage + "/assign/pwd1 " + account, "click " + LoginPage + "/assign/btn", "wait 1",
            "click Canvas/UIManager/tipPage(Clone)/window/confirmBtn" }
            .Concat(LogIn()).Concat(new[] { "type Canvas/createRole(Clone)/name " + account, "click Canvas/createRole(Clone)/btn",
            "wait 4", "click Canvas/UIManager/tipPage(Clone)/window/confirmBtn" }).ToArray();
    }

    // player lines: log in with the account and password in the login fields, choose the server and start
    public static string[] LogIn()
    {
        return new[] { "click " + LoginPage + "/prelogin/loginBtn", "wait 1", "click " + LoginPage + "/serverList/startBtn", "wait 2" };
    }

    // player lines for a fresh start with an existing account: type ACCOUNT (password = ACCOUNT), then LogIn
    public static string[] LogInAs(string account)
    {
        return new[] { "wait 4", "type " + LoginPage + "/prelogin/account " + account, "type " + LoginPage + "/prelogin/pwd " + account }
            .Concat(LogIn()).ToArray();
    }

    public static string RunPlayer(string data, params string[] commands)
    {
        var player = Start(Build("Player/Player.exe"), "--data \"" + data + "\"", true);
        var output = new StringBuilder();
        player.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
        player.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
        player.BeginOutputReadLine();
        player.BeginErrorReadLine();
        var input = new UTF8Encoding(false).GetBytes(string.Join("\n", commands) + "\nquit\n");
        player.StandardInput.BaseStream.Write(input, 0, input.Length);
        player.StandardInput.BaseStream.Flush();
        if (!player.WaitForExit(90000)) player.Kill();
        player.WaitForExit();
        lock (output) return output.ToString();
    }
}

[Collection("GameServer")]
public class StartTests
{
    [Fact]
    public void StartChainReachesLoginPage()
    {
        var server = Programs.StartServer();
        string data = Programs.NewDataDir();
        try
        {
            string login = "Canvas/UIManager/login(Clone)";
            string output = Programs.RunPlayer(data, "wait 5", "show " + login);
            Assert.Contains("Reread Assembly", output);                 // ScriptLoader reloaded the hot-fix assembly as scene Update unloaded
            Assert.True(Directory.Exists(Path.Combine(data, "Caching", "scripts_p")), output); // HotUpdate downloaded the bundles
            Assert.Contains(login + " [active]", output);
            Assert.Contains(login + "/prelogin/account [active]", output);
            Assert.Contains(login + "/prelogin/pwd [active]", output);
            Assert.Contains(login + "/prelogin/loginBtn [active]", output);
        }
        finally
        {
            Programs.Stop(server);
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }
}
