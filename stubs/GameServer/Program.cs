// Stand-in for the game's servers: starts login, logic, chat (TCP) and the update HTTP server from ServerConfig.txt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: GameServer.exe <ServerConfig.txt> [wwwFolder]");
                return 1;
            }
            var servers = Servers.Start(args[0], args.Length > 1 ? args[1] : null);
            Console.WriteLine("GameServer ready");
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            servers.Stop();
            return 0;
        }
    }

    public class Servers
    {
        public FrameServer Login, Logic, Chat;
        public HttpServer Http;

        public static Dictionary<string, string> ReadSettings(string path)
        {
            var values = new Dictionary<string, string>();
            foreach (var line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return values;
        }

        public static Servers Start(string settingsPath, string www)
        {
            var settings = ReadSettings(settingsPath);
            var world = new World(settings);
            var s = new Servers();
            s.Login = new LoginServer(world).Start(settings["LoginAddr"], int.Parse(settings["LoginPort"]));
            s.Logic = new LogicServer(world).Start(settings["LogicAddr"], int.Parse(settings["LogicPort"]));
            s.Chat = new ChatServer(world).Start(settings["ChatAddr"], int.Parse(settings["ChatPort"]));
            if (www != null && settings.TryGetValue("UpdateUrl", out string url))
                s.Http = new HttpServer(url, www).Start();
            return s;
        }

        public void Stop()
        {
            Login.Stop();
            Logic.Stop();
            Chat.Stop();
            Http?.Stop();
        }
    }
}
