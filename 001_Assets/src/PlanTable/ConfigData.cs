/*
 * Holds the shared table registry and a lazily created singleton. The static constructor points
 * classDataMap at ConfigManager.classDataMap, then runs every table builder once in the listed
 * order, and each builder adds its own name to that one dictionary.
 */
using System.Collections.Generic;

namespace PlanTable
{
    partial class ConfigData
    {
        public static Dictionary<string, Dictionary<int, ConfigBase>> classDataMap;
        private static ConfigData instance;
        public static ConfigData GetInstance()
        {
            if (instance == null)
            {
                instance = new ConfigData();
            }
            return instance;
        }
        static ConfigData()
        {
            // This aliases the same dictionary object, so tables added here are visible through
            // ConfigManager.classDataMap. It must come before the builder calls, which all Add
            // into it.
            classDataMap = ConfigManager.classDataMap;
            EquipUseLevel();
            GroceryStore();
            WorldBossDamageReward();
            Task();
            EquipSuperBuff();
            Integral();
            Lottery();
            EquipStrengthUp();
            EquipSuit();
            Question();
            CodeQuestion();
            WorldBossWeekReward();
            MapInfo();
            LvCnf();
            SpecialCombine();
            Priceshop();
            Magic();
            Global();
            EquipSlotStrength();
            Sign();
            Sevenday();
            SystemUnlock();
            Instance();
            GuildAttackDamageReward();
            Kejin();
            AreaRankReward();
            Achieve();
            Buff();
            Element();
            MonsterBuff();
            Saṃsāra();
            Reincarnation();
            TujianShow();
            MagicLevelUp();
            Make();
            EquipShow();
            Monster();
            EquipSuper();
            GameTown();
            Endless();
            Item();
        }
        public static void EquipUseLevel()
        {
            Dictionary<int, ConfigBase> dict = new Dictionary<int, ConfigBase>(0);
            // Registers the name with an empty table, so a lookup finds "EquipUseLevel" but no
            // rows.
            classDataMap.Add("EquipUseLevel", dict);
        }
    }
}
