/*
 * LoadByteAsset does all file access. LoadTextAsset decodes its bytes as UTF-8, and
 * LoadAssetBundle builds a bundle from them in memory, so every loader reports errors the same
 * way. The read itself is synchronous; the coroutine only defers the callback by one frame.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

namespace ILRuntimeAdapter
{
    // Coroutines that read assets from files; the callback gets an error message (null on success) and the result.
    public static class AssetBundleLoader
    {
        public static IEnumerator LoadByteAsset(string path, Action<string, byte[]> onComplete)
        {
            byte[] bytes = null;
            string error = null;
            try
            {
                bytes = File.ReadAllBytes(ToFilePath(path));
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            yield return null;
            onComplete?.Invoke(error, bytes);
        }

        public static IEnumerator LoadTextAsset(string path, Action<string, string> onComplete)
        {
            yield return LoadByteAsset(path, (error, bytes) =>
            {
                onComplete?.Invoke(error, bytes == null ? null : System.Text.Encoding.UTF8.GetString(bytes));
            });
        }

        // A cached bundle is the file <cache>/<name>/<hash>/__data.
        public static IEnumerator LoadAssetBundle(string cachePath, CachedAssetBundle cachedAssetBundle, uint crc, Action<string, AssetBundle> onComplete)
        {
            AssetBundle assetBundle = null;
            string error = null;
            // A null cachePath falls back to AssetBundleUpdate.CacheFolder, the folder
            // AssetBundleUpdate.Store writes to.
            yield return LoadByteAsset(Path.Combine(cachePath ?? AssetBundleUpdate.CacheFolder, cachedAssetBundle.name, cachedAssetBundle.hash.ToString(), "__data"), (state, bytes) =>
            {
                error = state;
                if (string.IsNullOrEmpty(state))
                {
                    // When the read fails, the bundle stays null and the read's error is passed on
                    // unchanged.
                    assetBundle = AssetBundle.LoadFromMemory(bytes);
                }
            });
            onComplete?.Invoke(error, assetBundle);
        }

        static string ToFilePath(string path)
        {
            return path.StartsWith("file://") ? path.Substring("file://".Length) : path;
        }
    }
}
