/// <summary>
/// 道具配置 PlanTable.Item.StdMode 的取值（ItemShow.GetItemType 按它区分道具类型）。
/// 取值沿用传奇物品数据库的 StdMode 编号（0 药品、5/6 武器、10/11 衣服、15 头盔、19-21 项链、22/23 戒指、24/26 手镯、
/// 30 勋章、31 捆装物品、49 经验宝珠、52/62 鞋子、53 宝石、54/64 腰带）；38 特戒取自代码里的 StdMode == 38 判断；
/// 其余为本项目自有类型，编号取未占用的值。
/// </summary>
public static class ItemStdMode
{
    public const int 药品 = 0;
    public const int 功能性道具 = 2;
    public const int 特殊使用类道具 = 3;
    public const int 普通技能 = 4;
    public const int 攻击武器 = 5;
    public const int 诗词武器 = 6;
    public const int 天赋技能 = 7;
    public const int 组合技能技能 = 8;
    public const int 男衣服 = 10;
    public const int 女衣服 = 11;
    public const int 盾牌 = 12;
    public const int 帽子 = 15;
    public const int 面具 = 16;
    public const int 项链 = 19;
    public const int VIP项链 = 20;
    public const int 元素项链 = 21;
    public const int 戒指 = 22;
    public const int 元素戒指 = 23;
    public const int 手镯 = 24;
    public const int 变身道具 = 26;
    public const int 勋章 = 30;
    public const int 物品礼盒 = 31;
    public const int 勋章代替物品 = 32;
    public const int 坐骑代替物品 = 33;
    public const int 回城悬赏武器 = 34;
    public const int 广播 = 35;
    public const int 可翻译的衣服 = 36;
    public const int 可翻译的武器 = 37;
    public const int 特戒 = 38;
    public const int 经验球 = 49;
    public const int 鞋子 = 52;
    public const int 宝石 = 53;
    public const int 腰带 = 54;
    public const int 天翼鞋子 = 62;
    public const int 腰带2 = 64;
}
