// Stand-in for the Unity player: lays out StreamingAssets, builds scene 0 (Update) and scene 1 (the game), runs the frame
// loop and reads commands on stdin: click PATH, type PATH TEXT, show PATH, wait SECONDS, quit.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

static class Player
{
    /// <summary>
    /// Each frame advances game time by exactly 1/30 s, however long the step really took; a Unity
    /// player measures deltaTime from the clock.
    /// </summary>
    const float Frame = 1 / 30f;
    static readonly string ExeDir = AppDomain.CurrentDomain.BaseDirectory;
    static readonly string StreamingAssets = Path.GetFullPath(Path.Combine(ExeDir, "..", "StreamingAssets"));

    static int Main(string[] args)
    {
        var utf8 = new UTF8Encoding(false);
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput(), utf8) { AutoFlush = true });
        Console.SetError(new StreamWriter(Console.OpenStandardError(), utf8) { AutoFlush = true });
        if (args.Contains("--layout"))
        {
            LayOut();
            return 0;
        }
        int d = Array.IndexOf(args, "--data");
        string data = d >= 0 && d + 1 < args.Length ? args[d + 1] : Path.Combine(ExeDir, "..", "PlayerData");
        Directory.CreateDirectory(data);
        if (!File.Exists(Path.Combine(StreamingAssets, "UpdateManifest.txt")))
            LayOut();
        Application.streamingAssetsPath = StreamingAssets;
        Application.persistentDataPath = Path.GetFullPath(data);

        // Scenes are built in code by these builders when loaded, where a Unity player reads them
        // from its built scene data; scene 0 is loaded right away, before any command is read.
        Engine.RegisterScene(0, "Update", () => Spawn("Update", null, ".|" + typeof(ILRuntimeAdapter.ScriptLoader).FullName + "|"));
        Engine.RegisterScene(1, "Game", () =>
        {
            Spawn("LoginService", null, ".=LoginService");
            Spawn("LogicService", null, ".=LogicService");
            Spawn("ChatService", null, ".=ChatService");
            var canvas = new GameObject("Canvas");
            canvas.AddComponent<Canvas>();
            Spawn("UIManager", canvas.transform, ".=UIManager", ".|UnityEngine.AudioSource|");
        });
        Engine.LoadSceneNow(0);

        var lines = new BlockingCollection<string>();
        var reader = new StreamReader(Console.OpenStandardInput(), utf8);
        new Thread(() =>
        {
            string line;
            while ((line = reader.ReadLine()) != null) lines.Add(line);
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();

        while (!Engine.QuitRequested)
        {
            string line;
            // Frames run only while no command is waiting; each click, type or show gets one Step
            // after it and nothing more, so game time holds still between queued commands unless
            // wait is used, whereas a Unity player's frames never pause for input.
            if (lines.TryTake(out line, 0))
            {
                if (!Run(line.Trim())) break;
            }
            else if (lines.IsCompleted)
                break;
            else
                Wait(Frame);
        }
        Console.WriteLine("> bye");
        Environment.Exit(0);
        return 0;
    }

    // one scene object built like a prefab, so that the host's Name is set before its Awake
    static GameObject Spawn(string name, Transform parent, params string[] lines)
    {
        var bundle = AssetBundle.LoadFromMemory(AssetBundle.Pack("scene", new Dictionary<string, byte[]>
        {
            [name] = Encoding.UTF8.GetBytes(Prefabs.Describe(lines))
        }));
        var template = bundle.LoadAsset<GameObject>(name);
        var go = parent == null ? UnityEngine.Object.Instantiate(template) : UnityEngine.Object.Instantiate(template, parent);
        go.name = name;
        return go;
    }

    // steps game time at real time
    static void Wait(float seconds)
    {
        for (float t = 0; t < seconds && !Engine.QuitRequested; t += Frame)
        {
            Engine.Step(Frame);
            Thread.Sleep((int)(Frame * 1000));
        }
    }

    static bool Run(string line)
    {
        if (line == "") return true;
        var parts = line.Split(new[] { ' ' }, 3);
        string cmd = parts[0], path = parts.Length > 1 ? parts[1] : "";
        Console.WriteLine("> " + line);
        switch (cmd)
        {
            case "quit":
                return false;
            case "wait":
                float s;
                if (!float.TryParse(path, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out s))
                    Console.WriteLine("bad seconds: " + path);
                else
                    Wait(s);
                return true;
            case "click":
            case "type":
            case "show":
                var go = Find(path);
                if (go == null)
                {
                    Console.WriteLine("not found: " + path);
                    return true;
                }
                if (cmd == "click") Engine.Click(go);
                else if (cmd == "type") Engine.Type(go, parts.Length > 2 ? parts[2] : "");
                else Show(go.transform, path);
                Engine.Step(Frame);
                return true;
            default:
                Console.WriteLine("unknown command: " + cmd + " (click PATH, type PATH TEXT, show PATH, wait SECONDS, quit)");
                return true;
        }
    }

    // a PATH segment NAME#N is the N-th (from 0) child called NAME, e.g. rows cloned from one template: row(Clone)#2
    static GameObject Find(string path)
    {
        var segs = path.Split('/');
        int i = Array.FindIndex(segs, seg => seg.Contains("#"));
        if (i <= 0)
            return Engine.FindPath(path);
        var go = Engine.FindPath(string.Join("/", segs, 0, i));
        for (; go != null && i < segs.Length; i++)
        {
            var parts = segs[i].Split('#');
            int n = parts.Length > 1 ? int.Parse(parts[1]) : 0;
            go = go.transform.Cast<Transform>().Where(c => c.name == parts[0]).Skip(n).Select(c => c.gameObject).FirstOrDefault();
        }
        return go;
    }

    static void Show(Transform t, string path)
    {
        var texts = new List<string>();
        foreach (var c in t.gameObject.GetComponents<Component>())
        {
            if (c is Text) texts.Add(((Text)c).text);
            else if (c is InputField) texts.Add(((InputField)c).text);
            else if (c is Toggle) texts.Add(((Toggle)c).isOn ? "[on]" : "[off]");
        }
        Console.WriteLine(path + " [" + (t.gameObject.activeInHierarchy ? "active" : "inactive") + "] " + string.Join(" ", texts.Where(x => !string.IsNullOrEmpty(x))).Replace("\n", "\\n"));
        for (int i = 0; i < t.childCount; i++)
        {
            var child = t.GetChild(i);
            Show(child, path + "/" + child.name);
        }
    }

    // build/StreamingAssets: UpdateManifest.txt, AssetBundles/scripts_p, AssetBundles/prefab_p, ServerConfig.txt
    static void LayOut()
    {
        string repo = Path.GetFullPath(Path.Combine(ExeDir, "..", ".."));
        string bundles = Path.Combine(StreamingAssets, "AssetBundles");
        Directory.CreateDirectory(bundles);
        File.WriteAllText(Path.Combine(StreamingAssets, "UpdateManifest.txt"), "{\"Version\":1,\"Bundles\":[\"scripts_p\",\"prefab_p\"]}");
        File.WriteAllBytes(Path.Combine(bundles, "scripts_p"), AssetBundle.Pack("scripts_p", new Dictionary<string, byte[]>
        {
            ["scripts"] = File.ReadAllBytes(Path.Combine(ExeDir, "HotFix", "HotFix.dll"))
        }));
        File.WriteAllBytes(Path.Combine(bundles, "prefab_p"), AssetBundle.Pack("prefab_p",
            Prefabs.Table.ToDictionary(p => "prefab_p/" + p.Key, p => Encoding.UTF8.GetBytes(Prefabs.Describe(p.Value)))));
        string config = Path.Combine(repo, "001_Assets", "StreamingAssets", "ServerConfig.txt");
        if (File.Exists(config))
            File.Copy(config, Path.Combine(StreamingAssets, "ServerConfig.txt"), true);
        else
            Console.WriteLine("missing " + config);
        Console.WriteLine("laid out " + StreamingAssets);
    }
}
