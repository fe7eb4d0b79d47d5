/*
 * Checks the configuration tables that ConfigManager serves: that each table loads, that lookups
 * by id work through the GetConfigById extension, that slot strength gold rises level by level,
 * that every system type has an unlock row, and that the ids stored in other tables' fields name
 * real items and monsters. The cross-reference test walks the reference lists through Ids, which
 * reads each field by reflection and yields one labelled line per referenced id. It then parses
 * the id back out of that label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PlanTable;
using Xunit;

public class ConfigTableTests
{
    // The 41 loaders that the static constructor of PlanTable.ConfigData calls.
    static readonly string[] Tables =
    {
        "EquipUseLevel", "GroceryStore", "WorldBossDamageReward", "Task", "EquipSuperBuff", "Integral", "Lottery",
        "EquipStrengthUp", "EquipSuit", "Question", "CodeQuestion", "WorldBossWeekReward", "MapInfo", "LvCnf",
        "SpecialCombine", "Priceshop", "Magic", "Global", "EquipSlotStrength", "Sign", "Sevenday", "SystemUnlock",
        "Instance", "GuildAttackDamageReward", "Kejin", "AreaRankReward", "Achieve", "Buff", "Element", "MonsterBuff",
        "Saṃsāra", "Reincarnation", "TujianShow", "MagicLevelUp", "Make", "EquipShow", "Monster", "EquipSuper",
        "GameTown", "Endless", "Item",
    };

    [Fact]
    public void EveryTableOfTheStaticConstructorLoads()
    {
        // A lookup runs before the checks so that the tables have been loaded when classDataMap is
        // read.
        1.GetConfigById<Global>();
        foreach (var name in Tables)
            Assert.True(ConfigManager.classDataMap.ContainsKey(name), name);
        // Only these tables must hold rows; the rest only need to be present as keys.
        foreach (var name in new[] { "Item", "Monster", "Kejin", "Reincarnation", "TujianShow", "MagicLevelUp", "Endless" })
            Assert.NotEmpty(ConfigManager.classDataMap[name]);
    }

    [Fact]
    public void LookupByIdThroughExtendOfConfig()
    {
        Assert.Equal("金币", 1.GetConfigById<Item>().Name);
        Assert.Equal(487, 1.GetConfigById<Global>().TouXiangId);
        Assert.Equal("新手小村", extendOfConfig.GetConfigById<MapInfo>(1).MapName);
        // An id with no row gives null, not an exception.
        Assert.Null(99999.GetConfigById<Item>());
    }

    // StrengthEquip shows, and the server takes, the next slot level's NeedGold (StrengthenEquipmentSlot runs level 1):
    // each level costs more than the one before, to the top
    [Fact]
    public void EachSlotLevelCostsMoreGoldThanTheOneBefore()
    {
        // The loop compares each level with the one before it and stops at the first missing
        // level. With rows 1 to 3, it checks 2 against 1 and 3 against 2, then ends at 4; if level
        // 2 is absent, nothing is asserted.
        for (int lv = 2; lv.GetConfigById<EquipSlotStrength>() != null; lv++)
            Assert.True(lv.GetConfigById<EquipSlotStrength>().NeedGold > (lv - 1).GetConfigById<EquipSlotStrength>().NeedGold, "level " + lv);
    }

    // UIManager.CheckUnlockSystem / CheckUnlockType lock a feature (UIManager.SystemType, ids 2..18) while the role's level
    // is below its row's OpenCross, and show UnlockDesc; the locked and unlocked paths run in RolePageTests (dismantle at 6, suit page at 50).
    [Fact]
    public void EverySystemTypeHasAnUnlockRowThatStatesItsLevel()
    {
        foreach (UIManager.SystemType tp in Enum.GetValues(typeof(UIManager.SystemType)))
        {
            // None is skipped, since it is not a feature with a row of its own.
            if (tp == UIManager.SystemType.None) continue;
            var cnf = ((int)tp).GetConfigById<SystemUnlock>();
            Assert.NotNull(cnf);
            // The level must appear as text in the description. For example, an OpenCross of 50
            // needs "50" somewhere in UnlockDesc.
            Assert.Contains(cnf.OpenCross.ToString(), cnf.UnlockDesc);
        }
    }

    // (row type, field, part of "a#b#c" that holds the id; -1 = every part)
    static readonly (Type, string, int)[] ItemRefs =
    {
        (typeof(GroceryStore), "GoodsInfo", 0), (typeof(GroceryStore), "GoodsInfo", 2), (typeof(Priceshop), "GoodsInfo", 0),
        (typeof(Lottery), "Item", 0), (typeof(Sign), "Reward", 0), (typeof(Sevenday), "Reward", 0), (typeof(Task), "RewardItem", 0),
        (typeof(Achieve), "RewardItem", 0), (typeof(WorldBossDamageReward), "Reward", 0), (typeof(WorldBossWeekReward), "Reward", 0),
        (typeof(GuildAttackDamageReward), "RewardMem", 0), (typeof(GuildAttackDamageReward), "RewardMaster", 0),
        (typeof(AreaRankReward), "Reward", 0), (typeof(EquipStrengthUp), "NeedItem", 0), (typeof(EquipSlotStrength), "Item", 0),
        (typeof(Saṃsāra), "Item", 0), (typeof(SpecialCombine), "Deduct", 0), (typeof(SpecialCombine), "Reward", 0),
        (typeof(EquipShow), "Reward", 0), (typeof(EquipShow), "EquipNeeds", 0), (typeof(Instance), "EnterNeed", 0),
        (typeof(MapInfo), "FirstBlood", 0), (typeof(Global), "RefineNeed", 0), (typeof(Global), "TouXiangId", 0),
        (typeof(Global), "EquipSlotMaterial", 0), (typeof(Global), "LotterNeed", -1), (typeof(Kejin), "Reward", 0),
        (typeof(Reincarnation), "ReLevelNeed", 0), (typeof(TujianShow), "Reward", 0), (typeof(MagicLevelUp), "LevelUpNeed", 0),
        (typeof(Endless), "RewardItem", 0),
    };

    /// <summary>
    /// Same tuple shape as ItemRefs; each entry takes the monster id from the first part.
    /// </summary>
    static readonly (Type, string, int)[] MonsterRefs =
    {
        (typeof(MapInfo), "MonList", 0), (typeof(MapInfo), "EliteList", 0), (typeof(MapInfo), "BossList", 0),
        (typeof(Instance), "BossList", 0), (typeof(TujianShow), "MonName", 0),
    };

    /// <summary>
    /// Yields lines such as "Lottery.Item 7: 12", that is, the table, the field, the row id and the
    /// referenced id, so that a failure names its source.
    /// </summary>
    static IEnumerable<string> Ids((Type, string, int) r)
    {
        var (type, field, part) = r;
        var rows = ConfigManager.classDataMap[type.Name].Values;
        foreach (var row in rows)
        {
            var value = type.GetField(field).GetValue(row);
            // A string field is one line, a collection gives one line per element, and any other
            // value is one line through ToString.
            var lines = value is string s ? new[] { s } : value is IEnumerable e ? e.Cast<object>().Select(o => o.ToString()) : new[] { value.ToString() };
            // Empty lines are skipped, so an unset field yields no id.
            foreach (var line in lines.Where(l => l != ""))
            {
                var parts = line.Split('#');
                // Part -1 yields every '#'-separated part; otherwise only that index is taken. For
                // "5#10#2" with part 2, the id yielded is 2.
                foreach (var id in part < 0 ? parts : new[] { parts[part] })
                    yield return $"{type.Name}.{field} {row.Id}: {id}";
            }
        }
    }

    [Fact]
    public void EveryReferencedItemAndMonsterResolves()
    {
        // All unresolved references are gathered, so one failure lists every one of them.
        var missing = new List<string>();
        // The id is the last space-separated token of the label; in "Lottery.Item 7: 12" that is
        // 12.
        foreach (var r in ItemRefs)
            missing.AddRange(Ids(r).Where(l => int.Parse(l.Split(' ').Last()).GetConfigById<Item>() == null));
        foreach (var r in MonsterRefs)
            missing.AddRange(Ids(r).Where(l => int.Parse(l.Split(' ').Last()).GetConfigById<Monster>() == null));
        foreach (var id in new[] { 1, 2, 3, 489, 505, 521 }) // ServerData.gameCoinId/gameGoldId/gameExpId, ItemSell
            if (id.GetConfigById<Item>() == null) missing.Add("code: " + id);
        // Endless rows name their monster by name rather than by id, so these are resolved through
        // GetMonsterByName.
        foreach (var cnf in ConfigManager.GetConfigList<Endless>())
            if (new ConfigManager().GetMonsterByName(cnf.MonName) == null) missing.Add("Endless.MonName " + cnf.Id);
        Assert.Empty(missing);
    }
}
