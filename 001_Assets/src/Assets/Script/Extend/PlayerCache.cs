/*
 * Keeps small values in PlayerPrefs as invariant-culture text. StoreInUnity writes the text and
 * saves at once. RestoreInUnity converts the text back to T, and gives default(T) when the key is
 * absent or the text does not parse.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// 本地存档（PlayerPrefs），值按文本保存
/// </summary>
public static class PlayerCache
{
    public static bool HasKey(string key)
    {
        return PlayerPrefs.HasKey(key);
    }

    /// <summary>
    /// 读取，没有或格式不对时返回默认值
    /// </summary>
    public static T RestoreInUnity<T>(string key)
    {
        if (!PlayerPrefs.HasKey(key)) return default(T);
        var text = PlayerPrefs.GetString(key);
        try
        {
            return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }
        catch (FormatException)
        {
            // Only a FormatException falls back here. For example, reading "300" as byte overflows
            // and throws to the caller.
            return default(T);
        }
    }

    public static void StoreInUnity<T>(string key, T value)
    {
        PlayerPrefs.SetString(key, Convert.ToString(value, CultureInfo.InvariantCulture));
        PlayerPrefs.Save();
    }
}
