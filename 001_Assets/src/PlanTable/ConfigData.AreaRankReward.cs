/*
 * Registers an empty table of int-keyed ConfigBase entries in classDataMap under the name
 * "AreaRankReward", so it holds no rows.
 */
using System.Collections.Generic;

namespace PlanTable
{
    internal partial class ConfigData
    {
        public static void AreaRankReward()
        {
            Dictionary<int, ConfigBase> dictionary = new Dictionary<int, ConfigBase>(0);
            classDataMap.Add("AreaRankReward", dictionary);
        }
    }
}
