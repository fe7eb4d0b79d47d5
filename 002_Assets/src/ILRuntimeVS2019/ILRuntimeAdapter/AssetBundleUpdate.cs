/*
 * Start repeats Run until one pass succeeds, waits for TryContinue to return true between
 * attempts, and calls done once. Run does its HTTP work on pool threads through Task.Run and polls
 * the tasks from the coroutine each frame, so callbacks and cache writes happen on the coroutine's
 * thread. The downloaded set lives as long as this object, so a retry only fetches bundles that
 * did not finish before.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using LitJson;
using UnityEngine;

namespace ILRuntimeAdapter
{
    // Fetches the server's UpdateManifest.txt, downloads the bundles that changed or are not cached yet into
    // the cache (<cache>/<name>/<md5>/__data) and stores the server's manifest in PlayerPrefs "Version",
    // which ScriptLoader reads at the next start. On an error it reports it and waits for TryContinue.
    public class AssetBundleUpdate
    {
        public static string CacheFolder => Path.Combine(Application.persistentDataPath, "Caching");

        readonly string url;
        readonly string localPath;
        readonly HashSet<string> downloaded = new HashSet<string>();

        public Func<bool> TryContinue { get; set; }

        public AssetBundleUpdate(string url, string localPath)
        {
            this.url = url.Contains("://") ? url : "http://" + url;
            this.localPath = localPath;
        }

        public IEnumerator Start(Action<LoadingItem> progress, Action done, Action<string> error)
        {
            while (true)
            {
                string err = null;
                yield return Run(progress, e => err = e);
                if (err == null)
                {
                    done?.Invoke();
                    yield break;
                }
                error?.Invoke(err);
                // While TryContinue is null the coroutine keeps waiting after an error. The caller
                // must set it and return true to retry.
                while (TryContinue == null || !TryContinue())
                {
                    yield return null;
                }
            }
        }

        IEnumerator Run(Action<LoadingItem> progress, Action<string> error)
        {
            var task = Download("UpdateManifest.txt");
            while (!task.IsCompleted)
            {
                yield return null;
            }
            if (task.Exception != null)
            {
                error(task.Exception.GetBaseException().Message);
                yield break;
            }
            var json = Encoding.UTF8.GetString(task.Result);
            var remote = JsonMapper.ToObject<UpdateManifest>(json);
            var current = CurrentManifest();
            // With no saved manifest every bundle counts as newer. Otherwise only a strictly
            // higher Version does, e.g. 3 over 2. An equal Version downloads only the bundles
            // missing from Unity's cache.
            bool newer = current == null || remote.Version > current.Version;

            var changed = new List<string>();
            foreach (var name in remote.Bundles)
            {
                if (!downloaded.Contains(name) && (newer || !IsCached(name)))
                {
                    changed.Add(name);
                }
            }

            for (int i = 0; i < changed.Count; i++)
            {
                var name = changed[i];
                task = Download("AssetBundles/" + name);
                while (!task.IsCompleted)
                {
                    yield return null;
                }
                if (task.Exception != null)
                {
                    error(task.Exception.GetBaseException().Message);
                    yield break;
                }
                Store(name, task.Result);
                downloaded.Add(name);
                // a newer bundle replaces the loaded one, so the reloaded scripts come from it
                if (newer && ILRuntimeScript.IsInit)
                {
                    // This runs only after ILRuntimeScript.IsInit. Before that, the bundle is only
                    // written to the cache.
                    ILRuntimeScript.Call("ILRuntimeAdapter", "HUResources", "AddAssetBundle", null, AssetBundle.LoadFromMemory(task.Result));
                }
                // Index is zero-based, so the last report for three bundles is Index 2, Length 3.
                // Nothing is reported when no bundle changed.
                progress?.Invoke(new LoadingItem { Index = i, Length = changed.Count });
            }

            // The manifest is saved only after every changed bundle is stored. An interrupted run
            // therefore compares against the old Version again at the next start.
            PlayerPrefs.SetString("Version", json);
            PlayerPrefs.Save();
        }

        UpdateManifest CurrentManifest()
        {
            var json = PlayerPrefs.GetString("Version", "");
            // Without a saved manifest, the one shipped at localPath is the baseline. If that file
            // is missing too, null makes every bundle download.
            if (json == "")
            {
                var path = Path.Combine(localPath, "UpdateManifest.txt");
                if (!File.Exists(path))
                {
                    return null;
                }
                json = File.ReadAllText(path);
            }
            return JsonMapper.ToObject<UpdateManifest>(json);
        }

        static bool IsCached(string name)
        {
            var versions = new List<Hash128>();
            // This checks Unity's own Caching store, not the __data files that Store writes.
            Caching.GetCachedVersions(name, versions);
            return versions.Count > 0;
        }

        static void Store(string name, byte[] bytes)
        {
            string hash;
            using (var md5 = MD5.Create())
            {
                // The lower-case hex MD5 of the content names the version folder.
                hash = BitConverter.ToString(md5.ComputeHash(bytes)).Replace("-", "").ToLower();
            }
            var folder = Path.Combine(CacheFolder, name);
            if (Directory.Exists(folder))
            {
                // Deleting the whole bundle folder first leaves exactly one version per bundle.
                Directory.Delete(folder, true);
            }
            folder = Path.Combine(folder, hash);
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "__data"), bytes);
        }

        Task<byte[]> Download(string file)
        {
            var address = url.TrimEnd('/') + "/" + file;
            return Task.Run(() =>
            {
                var request = (HttpWebRequest)WebRequest.Create(address);
                // The request times out after 15 seconds. GetResponse then throws, and the faulted
                // task is reported through error.
                request.Timeout = 15000;
                using (var response = request.GetResponse())
                using (var stream = response.GetResponseStream())
                using (var ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    return ms.ToArray();
                }
            });
        }
    }
}
