/*
 * Config row that pairs a RankMin to RankMax range with its Reward strings.
 */
using System;
using System.Collections.Generic;

namespace PlanTable {
    [Serializable]
    public class AreaRankReward : ConfigBase {
        public int RankMin;
        public int RankMax;
        public List<string> Reward;
        public AreaRankReward Clone() {
            // MemberwiseClone makes a shallow copy, so the clone shares the same Reward list.
            return MemberwiseClone() as AreaRankReward;
        }
    }
}
