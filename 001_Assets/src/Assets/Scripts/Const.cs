/*
 * Holds shared tuning numbers and resource path prefixes, and maps the runtime platform to a
 * three-value platform enum.
 */
using UnityEngine;

public enum PlayerType
{
    Normal,
    Boss,
    Hero

}

public enum PlatForm
{
    Android,
    IOS,
    PC
}

public class Const
{
    public static int PlayerSizeRate = 80;
    public static int MonsterSizeRate = 60;
    public static float speed = 5f;
    /// <summary>
    /// These are computed once when the class initializes, so with PlayerSizeRate at 80 offsetY is
    /// 4.8 and offsetZ is 0.8; changing PlayerSizeRate at runtime does not update them.
    /// </summary>
    public static float offsetY = 0.06f * PlayerSizeRate;
    public static float offsetZ = 0.01f * PlayerSizeRate;
    public static float modelSize = 0.5f;
    public static float movingSpeed = 0.5f;

    public static string SelfMadePrefabs = "Prefabs/";
    public static string UIImage = "image/UI/";
    public static string ItemSprite = "image/items/";
    public static string PackageSprite = "image/packageGird/";
    public static string ModelMonPrefabs = "model/monster/";
    public static string ModelRolePrefabs = "model/role/";

    public static PlatForm GetCurPlatForm()
    {
        // iPhone and Android players get their own values, and every other runtime platform, such
        // as the editor or a desktop player, falls through to PC.
        RuntimePlatform pf = Application.platform;
        switch (pf)
        {
            case RuntimePlatform.IPhonePlayer:
                return PlatForm.IOS;
            case RuntimePlatform.Android:
                return PlatForm.Android;
            default:
                return PlatForm.PC;
        }
    }
}
