/*
 * Fills the shared classDataMap with hard-coded rows for two config types, each under its class
 * name as key. Each method builds its own int-keyed dictionary of ConfigBase rows, using each
 * row's Id as the key, and then registers that dictionary. Because both methods end with
 * Dictionary.Add on classDataMap, each may run only once against the same map.
 */
using System.Collections.Generic;
using LitJson;

namespace PlanTable
{
	partial class ConfigData
	{
        /// <summary>
        /// Builds 15 EquipSuper rows, each holding a list of attribute-weight strings.
        /// </summary>
        public static void EquipSuper()
		{
			// The initial capacity of 15 matches the number of rows added, so the dictionary never
			// resizes.
			Dictionary<int,ConfigBase> dataMap = new Dictionary<int,ConfigBase>(15);
			// Each entry holds three integers separated by '#', so "6#1#10000" splits into 6, 1
			// and 10000. Ids 1, 3–7, 11–13 and 15 repeat this same sequence, but each row gets its
			// own List instance.
			dataMap.Add(1, (ConfigBase)(new EquipSuper(){Id=1, AttributeWeight=new List<string>(){"6#1#10000","6#2#500","6#3#50","4#1#10000","4#2#500","4#3#50"}}));
			dataMap.Add(2, (ConfigBase)(new EquipSuper(){Id=2, AttributeWeight=new List<string>(){"4#1#10000","4#2#800","4#3#200","12#1#500","11#1#100","9#1#100","9#3#10"}}));
			dataMap.Add(3, (ConfigBase)(new EquipSuper(){Id=3, AttributeWeight=new List<string>(){"6#1#10000","6#2#500","6#3#50","4#1#10000","4#2#500","4#3#50"}}));
			dataMap.Add(4, (ConfigBase)(new EquipSuper(){Id=4, AttributeWeight=new List<string>(){"6#1#10000","6#2#500","6#3#50","4#1#10000","4#2#500","4#3#50"}}));
			dataMap.Add(5, (ConfigBase)(new EquipSuper(){Id=5, AttributeWeight=new List<string>(){"6#1#10000","6#2#500","6#3#50","4#1#10000","4#2#500","4#3#50"}}));
			dataMap.Add(6, (ConfigBase)(new EquipSuper(){Id=6, AttributeWeight=new List<string>(){"6#1#10000","6#2#500","6#3#50","4#1#10000","4#2#500","4#3#50"}}));
			dataMap.Add(7, (ConfigBase)(new EquipSuper(){Id=7, AttributeWeight=new List<string>(){"6#1#10000","6#2#500","6#3#50","4#1#10000","4#2#500","4#3#50"}}));
			dataMap.Add(8, (ConfigBase)(new EquipSuper(){Id=8, AttributeWeight=new List<string>(){"4#1#10000","4#2#800","4#3#200","9#1#100","9#2#30","9#3#3","10#1#100","10#2#30","10#3#3","13#10#100","13#20#30","13#30#3"}}));
			dataMap.Add(9, (ConfigBase)(new EquipSuper(){Id=9, AttributeWeight=new List<string>(){"4#1#10000","4#2#800","4#3#200","9#1#100","9#2#30","9#3#3","10#1#100","10#2#30","10#3#3","13#10#100","13#20#30","13#30#3"}}));
			dataMap.Add(10, (ConfigBase)(new EquipSuper(){Id=10, AttributeWeight=new List<string>(){"4#1#10000","4#2#800","4#3#200","11#1#100","11#2#30","11#3#3","13#10#100","13#20#30","13#30#3","12#1#500","12#2#300","12#3#30"}}));
			dataMap.Add(11, (ConfigBase)(new EquipSuper(){Id=11, AttributeWeight=new List<string>(){"6#1#10000","6#2#500","6#3#50","4#1#10000","4#2#500","4#3#50"}}));
			dataMap.Add(12, (ConfigBase)(new EquipSuper(){Id=12, AttributeWeight=new List<string>(){"6#1#10000","6#2#500","6#3#50","4#1#10000","4#2#500","4#3#50"}}));
			dataMap.Add(13, (ConfigBase)(new EquipSuper(){Id=13, AttributeWeight=new List<string>(){"6#1#10000","6#2#500","6#3#50","4#1#10000","4#2#500","4#3#50"}}));
			// Row 14 follows a different pattern: its second field climbs 20, 50, 100, 200 while
			// its third field falls tenfold from 10000 to 10.
			dataMap.Add(14, (ConfigBase)(new EquipSuper(){Id=14, AttributeWeight=new List<string>(){"1#20#10000","1#50#1000","1#100#100","1#200#10","2#20#10000","2#50#1000","2#100#100","2#200#10"}}));
			dataMap.Add(15, (ConfigBase)(new EquipSuper(){Id=15, AttributeWeight=new List<string>(){"6#1#10000","6#2#500","6#3#50","4#1#10000","4#2#500","4#3#50"}}));
			// Dictionary.Add throws ArgumentException if "EquipSuper" is already a key, so calling
			// this method a second time fails.
			classDataMap.Add("EquipSuper",dataMap);
		}
		/// <summary>
		/// Builds 8 GameTown rows, each with a name, a level and four boolean flags.
		/// </summary>
		public static void GameTown()
		{
			Dictionary<int,ConfigBase> dataMap = new Dictionary<int,ConfigBase>(8);
			// Level rises strictly with Id across the table, from 3 at Id 1 to 45 at Id 8.
			dataMap.Add(1, (ConfigBase)(new GameTown(){Id=1, Name="新手村", level=3, Storage=false, CanStrength=false, HasEquipRefine=false, HasBook=false}));
			dataMap.Add(2, (ConfigBase)(new GameTown(){Id=2, Name="比奇省", level=15, Storage=true, CanStrength=false, HasEquipRefine=false, HasBook=false}));
			dataMap.Add(3, (ConfigBase)(new GameTown(){Id=3, Name="盟重土城", level=25, Storage=true, CanStrength=true, HasEquipRefine=false, HasBook=false}));
			dataMap.Add(4, (ConfigBase)(new GameTown(){Id=4, Name="白日门", level=30, Storage=false, CanStrength=false, HasEquipRefine=false, HasBook=true}));
			dataMap.Add(5, (ConfigBase)(new GameTown(){Id=5, Name="封魔谷", level=35, Storage=true, CanStrength=false, HasEquipRefine=false, HasBook=false}));
			dataMap.Add(6, (ConfigBase)(new GameTown(){Id=6, Name="苍月岛", level=40, Storage=true, CanStrength=false, HasEquipRefine=true, HasBook=false}));
			dataMap.Add(7, (ConfigBase)(new GameTown(){Id=7, Name="沙巴克", level=42, Storage=false, CanStrength=true, HasEquipRefine=false, HasBook=false}));
			dataMap.Add(8, (ConfigBase)(new GameTown(){Id=8, Name="魔龙城", level=45, Storage=true, CanStrength=true, HasEquipRefine=false, HasBook=false}));
			// Like EquipSuper, this throws if "GameTown" has already been registered.
			classDataMap.Add("GameTown",dataMap);
		}
	}
}
