/*
 * Builds the four rows of the Make config table as Make objects keyed by Id, then registers that
 * map in classDataMap under the name "Make". The "#"-joined number strings are stored as raw text
 * and not parsed here.
 */
using System.Collections.Generic;

namespace PlanTable
{
    partial class ConfigData
    {
        public static void Make()
        {
            // Capacity 4 matches the four rows added below.
            var itemMap = new Dictionary<int, ConfigBase>(4);
            // Each key repeats the row's Id, and Dictionary.Add throws on a repeated key.
            itemMap.Add(1, new Make() { Id = 1, Quality = "255#10000", ElementCount = new List<int> { 0 }, AtkAddtion = 0, Kind = new List<string> { "1#10000", "2#5000", "3#2000", "4#1000" }, Weights = new List<string> { } });
            itemMap.Add(2, new Make() { Id = 2, Quality = "254#8000", ElementCount = new List<int> { 0 }, AtkAddtion = 20, Kind = new List<string> { "1#10000", "2#5000", "3#2000", "4#1000" }, Weights = new List<string> { } });
            itemMap.Add(3, new Make() { Id = 3, Quality = "241#5000", ElementCount = new List<int> { 1 }, AtkAddtion = 40, Kind = new List<string> { "1#10000", "2#5000", "3#2000", "4#1000" }, Weights = new List<string> { "5#10000", "20#10000", "40#5000", "60#3000", "80#2000", "100#500" } });
            itemMap.Add(4, new Make() { Id = 4, Quality = "249#2000", ElementCount = new List<int> { 2, 3 }, AtkAddtion = 80, Kind = new List<string> { "1#10000", "2#5000", "3#2000", "4#1000" }, Weights = new List<string> { "5#10000", "20#10000", "40#5000", "60#3000", "80#2000", "100#500" } });
            // Rows can be looked up by the "Make" name once this runs.
            classDataMap.Add("Make", itemMap);
        }
    }
}
