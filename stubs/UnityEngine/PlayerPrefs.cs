// Stand-in for UnityEngine.PlayerPrefs: key/value pairs kept in persistentDataPath/PlayerPrefs.txt (written on every Set/Save).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class PlayerPrefsException : Exception
    {
        public PlayerPrefsException(string error) : base(error) { }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> s_Values;
        static string s_LoadedFrom;
        static readonly object s_Lock = new object();

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        // drops the in-memory copy; the next access reads the file again
        internal static void ResetMemory()
        {
            lock (s_Lock)
            {
                s_Values = null;
                s_LoadedFrom = null;
            }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                string path = FilePath;
                if (s_Values != null && s_LoadedFrom == path) return s_Values;
                s_Values = new Dictionary<string, string>();
                s_LoadedFrom = path;
                if (File.Exists(path))
                {
                    foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab <= 0) continue;
                        s_Values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                    }
                }
                return s_Values;
            }
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

        static string Unescape(string s)
        {
            StringBuilder b = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    b.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else b.Append(c);
            }
            return b.ToString();
        }

        /// <summary>
        /// Unity keeps changes in memory until Save or application quit. Here every setter rewrites
        /// the whole file at once.
        /// </summary>
        static void Set(string key, string typed)
        {
            lock (s_Lock)
            {
                Values[key] = typed;
                Write();
            }
        }

        static void Write()
        {
            try
            {
                string path = FilePath;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                StringBuilder b = new StringBuilder();
                foreach (KeyValuePair<string, string> p in Values) b.Append(Escape(p.Key)).Append('\t').Append(Escape(p.Value)).Append('\n');
                File.WriteAllText(path, b.ToString(), new UTF8Encoding(false));
            }
            catch (Exception e) { Debug.LogWarning("PlayerPrefs: " + e.Message); }
        }

        // values are stored with a type letter: s:, i:, f:
        static bool TryGet(string key, char type, out string value)
        {
            lock (s_Lock)
            {
                string v;
                value = null;
                if (!Values.TryGetValue(key, out v) || v.Length < 2 || v[0] != type) return false;
                value = v.Substring(2);
                return true;
            }
        }

        public static void SetString(string key, string value) { Set(key, "s:" + (value ?? "")); }
        public static void SetInt(string key, int value) { Set(key, "i:" + value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, "f:" + value.ToString("R", CultureInfo.InvariantCulture)); }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { string v; return TryGet(key, 's', out v) ? v : defaultValue; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            string v; int r;
            return TryGet(key, 'i', out v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out r) ? r : defaultValue;
        }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue)
        {
            string v; float r;
            return TryGet(key, 'f', out v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out r) ? r : defaultValue;
        }

        public static bool HasKey(string key) { lock (s_Lock) return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { lock (s_Lock) { if (Values.Remove(key)) Write(); } }
        public static void DeleteAll() { lock (s_Lock) { Values.Clear(); Write(); } }
        public static void Save() { lock (s_Lock) Write(); }
    }
}
