/// <summary>
/// Values are positional from 0. Inserting a member shifts every later value, so add new ones at
/// the end if the numbers are stored.
/// </summary>
public enum JsonType
{
    Achieve, //成就目标
    AreaRankReward, //区服排行榜奖励配置
    Buff,
    CodeQuestion, //知识问答题库表
    Element,
    Endless,
    EquipShow, //套装展示
    EquipSlotStrength,
    EquipStrengthUp,
    EquipSuit,
    EquipSuper, //极品属性
    EquipSuperBuff, //极品属性额外属性表
    EquipUseLevel,
    GameTown,
    Global,
    GroceryStore, //杂货商店
    GuildAttackDamageReward, //行会攻沙奖励配置
    Instance,
    Integral, //积分
    Item,
    Kejin,
    Lottery, //随机奖励
    LvCnf,
    Magic,
    MagicLevelUp, //技能升级配置
    Make, //行会建设奖励配置
    MapInfo, //地图配置表
    Monster,
    MonsterBuff,
    Priceshop,
    Question,
    Reincarnation,
    Saṃsāra,
    Sevenday, //7天签到奖励
    Sign, //签到奖励
    SpecialCombine,
    SystemUnlock, //系统开启条件
    Task,
    TujianShow, //展示图鉴
    WorldBossDamageReward, //世界Boss排行榜奖励配置
    WorldBossWeekReward, //世界Boss周排行榜奖励配置
}
