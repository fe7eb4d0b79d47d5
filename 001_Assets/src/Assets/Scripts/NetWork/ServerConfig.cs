/*
 * Reads the settings file into a dictionary on the first Get and answers every later lookup from
 * it.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// The settings file that ships with the program: StreamingAssets/ServerConfig.txt, one Key=Value a line.
public static class ServerConfig
{
    private static Dictionary<string, string> values;

    public static string Get(string key)
    {
        if (values == null)
            Load(Path.Combine(Application.streamingAssetsPath, "ServerConfig.txt"));
        // A missing key or a missing file gives null here and 0 from GetInt.
        values.TryGetValue(key, out string value);
        return value;
    }

    public static int GetInt(string key)
    {
        int.TryParse(Get(key), out int value);
        return value;
    }

    public static void Load(string path)
    {
        values = new Dictionary<string, string>();
        if (!File.Exists(path))
        {
            Debug.LogError("ServerConfig not found: " + path);
            return;
        }
        foreach (var line in File.ReadAllLines(path))
        {
            int eq = line.IndexOf('=');
            // Lines with no '=' or with '=' first are skipped; a repeated key keeps its last
            // value.
            if (eq > 0)
                values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
        }
    }
}
