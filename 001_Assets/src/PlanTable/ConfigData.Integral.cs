/*
 * Builds six Integral entries keyed by their Ids 1 to 6 and registers them in the shared
 * classDataMap under "Integral".
 */
using System.Collections.Generic;

namespace PlanTable{
    internal partial class ConfigData{
        public static void Integral(){
            var integrals = new Dictionary<int, ConfigBase>(6);
            integrals.Add(1, new Integral(){Id = 1});
            integrals.Add(2, new Integral(){Id = 2});
            integrals.Add(3, new Integral(){Id = 3});
            integrals.Add(4, new Integral(){Id = 4});
            integrals.Add(5, new Integral(){Id = 5});
            integrals.Add(6, new Integral(){Id = 6});
            // Dictionary.Add throws if "Integral" is already present, so a second call fails.
            classDataMap.Add("Integral", integrals);
        }
	}
}
