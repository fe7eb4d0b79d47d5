using System;
using System.Collections.Generic;

namespace PlanTable {
    [Serializable]
    public class Achieve : ConfigBase {
        public int Group;
        /// <summary>
        /// 类型 kill mkill boss
        /// </summary>
        public string Type;
        /// <summary>
        /// 完成条件：等级
        /// </summary>
        public int NeedLevel;
        public long Count;
        /// <summary>
        /// 成就名称
        /// </summary>
        public string AchieveName;
        /// <summary>
        /// 成就描述
        /// </summary>
        public string AchieveDesc;
        public string CompleteDesc;
        public List<string> RewardItem;
        public List<string> RewardAttribute;
        public string AchieveIcon;

        /// <summary>
        /// This is a shallow copy. RewardItem and RewardAttribute are shared with the original, so
        /// editing either list changes both.
        /// </summary>
        public Achieve Clone() {
            return MemberwiseClone() as Achieve;
        }
    }
}
