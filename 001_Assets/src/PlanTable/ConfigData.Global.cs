/*
 * Builds the one-row Global config table, holding the entry with Id 1, and registers it in
 * classDataMap under the name "Global".
 */
using System.Collections.Generic;
using UnityEngine;
namespace PlanTable
{
    partial class ConfigData
    {
        public static void Global()
        {
            // Capacity 1 fits the single entry added below.
            Dictionary<int, ConfigBase> dictionary = new Dictionary<int, ConfigBase>(1);
            dictionary.Add(1, new Global
            {
                Id = 1,
                RefineNeed = "55#5",
                TouXiangId = 487,
                AreaSucceedReward = new List<string>(),
                AreaFailReward = new List<string>(),
            EquipSlotMaterial=431,
            LotterGoodNeed="200000#1950000#200#1880",
            LotterNeed="429#434",
            });
                classDataMap.Add("Global", dictionary);
        }
    }
}
