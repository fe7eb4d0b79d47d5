/*
 * Builds name and skill-id indexes over the configuration tables in ConfigData.classDataMap and
 * offers typed lookups into them. A static constructor runs Init once, before any static member is
 * first used or an instance is made, so the indexes are full on first touch of the class. Generic
 * lookups find a table by the class name of the row type, so a table key must match that name
 * exactly. Item, Monster and Magic rows are indexed by name, and MagicLevelUp rows are grouped by
 * SkillId for level lookups.
 */
using System.Collections.Generic;

namespace PlanTable
{
    public class ConfigManager
    {
        public static Dictionary<string, Dictionary<int, ConfigBase>> classDataMap =
            new Dictionary<string, Dictionary<int, ConfigBase>>();

        /// <summary>
        /// Created lazily by Instance(); callers need it only for the instance methods
        /// GetSkillByName and GetMonsterByName.
        /// </summary>
        private static ConfigManager instace;

        private static Dictionary<int, List<MagicLevelUp>> skillLevelGroupMap = new Dictionary<int, List<MagicLevelUp>>();
        private static Dictionary<string, Magic> skillNameMap = new Dictionary<string, Magic>(); // 技能列表
        public static int gameGoldId;

        private static Dictionary<string, Item> itemNameMap = new Dictionary<string, Item>();
        static Dictionary<string, Monster> monsterMap = new Dictionary<string, Monster>();

        internal static ConfigManager Instance()
        {
            if (instace == null)
            {
                instace = new ConfigManager();
            }
            return instace;
        }

        static ConfigManager()
        {
            Init();
        }


        private static void Init()
        {
            long start = UtilsExtend.CurTimeOfMills();
            // Called before any GetConfigList read of ConfigData.classDataMap.
            ConfigData.GetInstance();
            // If GetConfigList returns null for any of the four tables, its foreach throws and the
            // static constructor fails.
            var bookItems = GetConfigList<Item>();
            foreach (var item in bookItems)
            {
                // When two rows share a Name, the one enumerated later replaces the earlier; the
                // Monster and Magic maps below work the same way.
                itemNameMap[item.Name] = item;
            }
            var monsterItems = GetConfigList<Monster>();
            foreach (var item in monsterItems)
            {
                monsterMap[item.Name] = item;
            }
            var skillItems = GetConfigList<Magic>();
            foreach (var item in skillItems)
            {
                skillNameMap[item.MagName] = item;
            }
            var skillLevelItems = GetConfigList<MagicLevelUp>();

            // Rows of one SkillId keep the order GetConfigList gave them; for example, three rows
            // with SkillId 7 become one three-element list under key 7.
            foreach (var item in skillLevelItems)
            {
                List<MagicLevelUp> temps;
                if (skillLevelGroupMap.TryGetValue(item.SkillId, out temps))
                {
                    temps.Add(item);
                }
                else
                {
                    temps = new List<MagicLevelUp>();
                    temps.Add(item);
                    skillLevelGroupMap[item.SkillId] = temps;
                }
            }

            // Logs the difference between two UtilsExtend.CurTimeOfMills readings taken around the
            // loading, through the error log.
            UnityEngine.Debug.LogError(UtilsExtend.CurTimeOfMills() - start);
        }

        private static void checkCnf()
        {
        }

        /// <summary>
        /// Scans the SkillId group and returns the first row with that SkillLevel; for example, id
        /// 7 holding levels 1 to 3 asked for level 4 gives null, and so does an unknown id.
        /// </summary>
        public static MagicLevelUp GetSkillLevelUpCnfByIdAndLv(int id, int level)
        {
            List<MagicLevelUp> temps;
            if(skillLevelGroupMap.TryGetValue(id, out temps))
            {
                foreach(var item  in temps)
                {
                    if(item.SkillLevel == level)
                        return item;
                }
            }
            return null;
        }

        public Magic GetSkillByName(string name)
        {
            return UtilsExtend.GetValue<string, Magic>(skillNameMap, name);
        }

        /// <summary>
        /// Gives null when no row has that name; a null name makes TryGetValue throw
        /// ArgumentNullException.
        /// </summary>
        public Monster GetMonsterByName(string name)
        {
            Monster monster;
            monsterMap.TryGetValue(name, out monster);
            return monster;
        }

        public static Item GetItemByName(string name)
        {
            Item book;
            itemNameMap.TryGetValue(name, out book);
            return book;
        }

        /// <summary>
        /// Reads the Global row stored under key 1.
        /// </summary>
        public static Global GetGlobalData()
        {
            return GetConfigById<Global>(1);
        }

        /// <summary>
        /// Finds the table by the class name of T, then the row by its dictionary key; the as-cast
        /// yields null if the stored row is not a T.
        /// </summary>
        public static T GetConfigById<T>(int id) where T : ConfigBase
        {
            string configName = typeof(T).Name;
            Dictionary<int, ConfigBase> data = UtilsExtend.GetValue(ConfigData.classDataMap, configName);
            return UtilsExtend.GetValue(data, id) as T;
        }


        /// <summary>
        /// Returns ToTypeList's conversion of the table's rows, or null when no table is found
        /// under T's class name.
        /// </summary>
        public static List<T> GetConfigList<T>() where T : ConfigBase
        {
            string configName = typeof(T).Name;
            Dictionary<int, ConfigBase> data = UtilsExtend.GetValue(ConfigData.classDataMap, configName);
            if (data != null)
                return UtilsExtend.ToTypeList<ConfigBase, T>(data.Values);
            return null;
        }
    }

    /// <summary>
    /// Base of every table row; Id is the only shared field.
    /// </summary>
    public class ConfigBase
    {
        public int Id;
    }
}
