using System;
using System.Collections.Generic;

namespace PlanTable {
    [Serializable]
    public class Buff : ConfigBase {
        /// <summary>
        /// buff名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 持续时间(s)
        /// </summary>
        public int CanDura;
        /// <summary>
        /// buff的effect
        /// </summary>
        public string effectId;
        // 以下两个为对玩家的作用,以最高伤害计算
        /// <summary>
        /// 按最高伤害上升的比例
        /// </summary>
        public int DamgePercent;
        /// <summary>
        /// 增加额外值
        /// </summary>
        public int DmgValue;
        /// <summary>
        /// 启用技能消耗蓝量
        /// </summary>
        public int UseMp;
        /// <summary>
        /// hp回复量
        /// </summary>
        public int HPrecovery;
        /// <summary>
        /// "HitPercent(int) DodgePercent(int) HpMaxPercent(int)物攻法攻防御maxhp";
        /// </summary>
        public List<string> AttributeInfo;
        /// <summary>
        /// 禁止移动
        /// </summary>
        public bool StopMove;
        /// <summary>
        /// buff组,0不可重叠
        /// </summary>
        public int Group;
        /// <summary>
        /// This is a shallow copy. The AttributeInfo list is shared with the original row, so
        /// adding to or removing from it on a clone also changes the source entry.
        /// </summary>
        public Buff Clone() {
            return MemberwiseClone() as Buff;
        }
    }
}
