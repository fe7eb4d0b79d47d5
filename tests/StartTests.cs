using System;
using System.Diagnostics;
using System.IO;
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

    // the GameServer stand-in serving build/StreamingAssets; returns once it says it is ready
    public static Process StartServer()
    {
        var server = Start(Build("GameServer/GameServer.exe"),
            "\"" + Build("StreamingAssets/ServerConfig.txt") + "\" \"" + Build("StreamingAssets") + "\"");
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
        if (!player.WaitForExit(60000)) player.Kill();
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
