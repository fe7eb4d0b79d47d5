/*
 * Config row adding no fields; Clone returns a shallow MemberwiseClone copy.
 */
using System;

namespace PlanTable {
    [Serializable]
    public class CodeQuestion : ConfigBase{
        public CodeQuestion Clone() {
            return MemberwiseClone() as CodeQuestion;
        }
    }
}
