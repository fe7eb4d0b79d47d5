/*
 * Builds one static lookup table of 99 per-level rows, keyed 1 to 99. Each row is an LvCnf object
 * holding upNeed, Hp, Mp, Min/Max pairs for Atk, Mtk, Dtk, Def and Mdef, and Hit. The single
 * method fills a local Dictionary<int, ConfigBase> row by row and passes it to the shared
 * classDataMap, under the string "LvCnf", only after the last row is in, so this method never puts
 * a partly filled table in the map. Because the dictionary is typed by ConfigBase, LvCnf must be
 * assignable to ConfigBase for the file to compile. Most stat columns follow simple step patterns
 * in Id, noted on the rows where they change.
 */
using System.Collections.Generic;

namespace PlanTable
{
	internal partial class ConfigData
	{
		/// <summary>
		/// Static and parameterless, so the only outside state it touches is classDataMap, which it
		/// must therefore reach as a static member; each call builds fresh row objects. Inside the
		/// body, new LvCnf() names the row class, not this method, because C# resolves the name
		/// after new as a type.
		/// </summary>
		public static void LvCnf()
		{
			// The capacity of 99 equals the number of Add calls below, so the dictionary is sized
			// once and does not grow while filling. Dictionary.Add throws ArgumentException on a
			// key already present, so a new row needs an unused key; every row here also keeps its
			// Id equal to its key, and added rows need the same match to fit that pattern.
			Dictionary<int, ConfigBase> datas = new Dictionary<int, ConfigBase>(99);
			// In every row the Atk, Mtk and Dtk pairs hold the same two numbers and Hit is 90.
			// Editing one of those three ranges breaks that sameness unless the other two get the
			// same edit. Each Min is no larger than its Max in all 99 rows.
			datas.Add(1, new LvCnf(){Id = 1, upNeed = 200, Hp = 19, Mp = 22, MinAtk = 2, MaxAtk = 4, MinMtk = 2, MaxMtk = 4, MinDtk = 2, MaxDtk = 4, MinDef = 1, MaxDef = 2, MinMdef = 1, MaxMdef = 3, Hit = 90});
			datas.Add(2, new LvCnf(){Id = 2, upNeed = 800, Hp = 24, Mp = 28, MinAtk = 2, MaxAtk = 4, MinMtk = 2, MaxMtk = 4, MinDtk = 2, MaxDtk = 4, MinDef = 1, MaxDef = 2, MinMdef = 1, MaxMdef = 3, Hit = 90});
			// MinAtk, and so MinMtk and MinDtk, follows 2 + (Id + 2) / 5 in integer division
			// across the whole table: Id 3 gives 2 + 1 = 3, Id 8 gives 2 + 2 = 4, and Id 98 gives
			// 2 + 20 = 22. Inserting or dropping a row would shift this five-row rhythm for every
			// later Id.
			datas.Add(3, new LvCnf(){Id = 3, upNeed = 1600, Hp = 30, Mp = 36, MinAtk = 3, MaxAtk = 4, MinMtk = 3, MaxMtk = 4, MinDtk = 3, MaxDtk = 4, MinDef = 1, MaxDef = 2, MinMdef = 1, MaxMdef = 3, Hit = 90});
			datas.Add(4, new LvCnf(){Id = 4, upNeed = 2000, Hp = 37, Mp = 44, MinAtk = 3, MaxAtk = 4, MinMtk = 3, MaxMtk = 4, MinDtk = 3, MaxDtk = 4, MinDef = 1, MaxDef = 2, MinMdef = 1, MaxMdef = 3, Hit = 90});
			datas.Add(5, new LvCnf(){Id = 5, upNeed = 4000, Hp = 44, Mp = 52, MinAtk = 3, MaxAtk = 4, MinMtk = 3, MaxMtk = 4, MinDtk = 3, MaxDtk = 4, MinDef = 1, MaxDef = 2, MinMdef = 1, MaxMdef = 3, Hit = 90});
			// MaxAtk follows 4 + (Id - 1) / 5 in integer division: Id 6 gives 4 + 1 = 5, Id 11
			// gives 6, and Id 99 gives 4 + 19 = 23. Because the min and max steps sit on different
			// offsets, the gap between them is always 1 or 2, e.g. 3 to 5 here but 4 to 5 at Id 8.
			datas.Add(6, new LvCnf(){Id = 6, upNeed = 8000, Hp = 52, Mp = 62, MinAtk = 3, MaxAtk = 5, MinMtk = 3, MaxMtk = 5, MinDtk = 3, MaxDtk = 5, MinDef = 1, MaxDef = 2, MinMdef = 1, MaxMdef = 3, Hit = 90});
			datas.Add(7, new LvCnf(){Id = 7, upNeed = 20000, Hp = 60, Mp = 72, MinAtk = 3, MaxAtk = 5, MinMtk = 3, MaxMtk = 5, MinDtk = 3, MaxDtk = 5, MinDef = 1, MaxDef = 2, MinMdef = 1, MaxMdef = 3, Hit = 90});
			// First change to the defence pairs: MaxDef goes from 2 to 3 and Mdef moves from 1-3
			// to 2-4. MaxDef follows 2 + (Id + 5) / 13 in integer division, so it steps at Id 8,
			// 21, 34, 47, 60, 73, 86 and 99 (Id 99: 2 + 104 / 13 = 10). In every row MinMdef is
			// MaxDef - 1 and MaxMdef is MaxDef + 1, so the Mdef pair moves exactly when MaxDef
			// does.
			datas.Add(8, new LvCnf(){Id = 8, upNeed = 50000, Hp = 69, Mp = 82, MinAtk = 4, MaxAtk = 5, MinMtk = 4, MaxMtk = 5, MinDtk = 4, MaxDtk = 5, MinDef = 1, MaxDef = 3, MinMdef = 2, MaxMdef = 4, Hit = 90});
			datas.Add(9, new LvCnf(){Id = 9, upNeed = 100000, Hp = 79, Mp = 94, MinAtk = 4, MaxAtk = 5, MinMtk = 4, MaxMtk = 5, MinDtk = 4, MaxDtk = 5, MinDef = 1, MaxDef = 3, MinMdef = 2, MaxMdef = 4, Hit = 90});
			// Hp rises on every row, and Mp stays near 1.2 times Hp: here 89 × 1.2 = 106.8 against
			// Mp 106, and at Id 99 94755 × 1.2 = 113706 matches exactly. In the upper rows each Hp
			// step is close to 8 percent, e.g. Id 98 to 99 goes from 87736 to 94755, a ratio of
			// about 1.08.
			datas.Add(10, new LvCnf(){Id = 10, upNeed = 200000, Hp = 89, Mp = 106, MinAtk = 4, MaxAtk = 5, MinMtk = 4, MaxMtk = 5, MinDtk = 4, MaxDtk = 5, MinDef = 1, MaxDef = 3, MinMdef = 2, MaxMdef = 4, Hit = 90});
			// upNeed strictly increases from Id 1 to Id 70, but by uneven amounts: +100000 from Id
			// 10 to 11, then +120000 from Id 11 to 12.
			datas.Add(11, new LvCnf(){Id = 11, upNeed = 300000, Hp = 100, Mp = 120, MinAtk = 4, MaxAtk = 6, MinMtk = 4, MaxMtk = 6, MinDtk = 4, MaxDtk = 6, MinDef = 1, MaxDef = 3, MinMdef = 2, MaxMdef = 4, Hit = 90});
			datas.Add(12, new LvCnf(){Id = 12, upNeed = 420000, Hp = 111, Mp = 133, MinAtk = 4, MaxAtk = 6, MinMtk = 4, MaxMtk = 6, MinDtk = 4, MaxDtk = 6, MinDef = 1, MaxDef = 3, MinMdef = 2, MaxMdef = 4, Hit = 90});
			datas.Add(13, new LvCnf(){Id = 13, upNeed = 600000, Hp = 123, Mp = 147, MinAtk = 5, MaxAtk = 6, MinMtk = 5, MaxMtk = 6, MinDtk = 5, MaxDtk = 6, MinDef = 1, MaxDef = 3, MinMdef = 2, MaxMdef = 4, Hit = 90});
			// MinDef first rises here, from 1 to 2. It follows 1 + (Id - 1) / 13 in integer
			// division, stepping at Id 14, 27, 40, 53, 66, 79 and 92. As a result MinDef always
			// trails MaxDef by 1 or 2 (Id 99: 1 + 98 / 13 = 8 against MaxDef 10).
			datas.Add(14, new LvCnf(){Id = 14, upNeed = 720000, Hp = 136, Mp = 163, MinAtk = 5, MaxAtk = 6, MinMtk = 5, MaxMtk = 6, MinDtk = 5, MaxDtk = 6, MinDef = 2, MaxDef = 3, MinMdef = 2, MaxMdef = 4, Hit = 90});
			datas.Add(15, new LvCnf(){Id = 15, upNeed = 840000, Hp = 149, Mp = 178, MinAtk = 5, MaxAtk = 6, MinMtk = 5, MaxMtk = 6, MinDtk = 5, MaxDtk = 6, MinDef = 2, MaxDef = 3, MinMdef = 2, MaxMdef = 4, Hit = 90});
			datas.Add(16, new LvCnf(){Id = 16, upNeed = 960000, Hp = 163, Mp = 195, MinAtk = 5, MaxAtk = 7, MinMtk = 5, MaxMtk = 7, MinDtk = 5, MaxDtk = 7, MinDef = 2, MaxDef = 3, MinMdef = 2, MaxMdef = 4, Hit = 90});
			datas.Add(17, new LvCnf(){Id = 17, upNeed = 1080000, Hp = 177, Mp = 212, MinAtk = 5, MaxAtk = 7, MinMtk = 5, MaxMtk = 7, MinDtk = 5, MaxDtk = 7, MinDef = 2, MaxDef = 3, MinMdef = 2, MaxMdef = 4, Hit = 90});
			datas.Add(18, new LvCnf(){Id = 18, upNeed = 1200000, Hp = 192, Mp = 230, MinAtk = 6, MaxAtk = 7, MinMtk = 6, MaxMtk = 7, MinDtk = 6, MaxDtk = 7, MinDef = 2, MaxDef = 3, MinMdef = 2, MaxMdef = 4, Hit = 90});
			datas.Add(19, new LvCnf(){Id = 19, upNeed = 1800000, Hp = 208, Mp = 249, MinAtk = 6, MaxAtk = 7, MinMtk = 6, MaxMtk = 7, MinDtk = 6, MaxDtk = 7, MinDef = 2, MaxDef = 3, MinMdef = 2, MaxMdef = 4, Hit = 90});
			datas.Add(20, new LvCnf(){Id = 20, upNeed = 2200000, Hp = 224, Mp = 268, MinAtk = 6, MaxAtk = 7, MinMtk = 6, MaxMtk = 7, MinDtk = 6, MaxDtk = 7, MinDef = 2, MaxDef = 3, MinMdef = 2, MaxMdef = 4, Hit = 90});
			// Second step for MaxDef (3 to 4) and for Mdef (2-4 to 3-5), thirteen rows after the
			// first step at Id 8.
			datas.Add(21, new LvCnf(){Id = 21, upNeed = 2600000, Hp = 241, Mp = 289, MinAtk = 6, MaxAtk = 8, MinMtk = 6, MaxMtk = 8, MinDtk = 6, MaxDtk = 8, MinDef = 2, MaxDef = 4, MinMdef = 3, MaxMdef = 5, Hit = 90});
			datas.Add(22, new LvCnf(){Id = 22, upNeed = 3000000, Hp = 258, Mp = 309, MinAtk = 6, MaxAtk = 8, MinMtk = 6, MaxMtk = 8, MinDtk = 6, MaxDtk = 8, MinDef = 2, MaxDef = 4, MinMdef = 3, MaxMdef = 5, Hit = 90});
			datas.Add(23, new LvCnf(){Id = 23, upNeed = 3400000, Hp = 276, Mp = 331, MinAtk = 7, MaxAtk = 8, MinMtk = 7, MaxMtk = 8, MinDtk = 7, MaxDtk = 8, MinDef = 2, MaxDef = 4, MinMdef = 3, MaxMdef = 5, Hit = 90});
			datas.Add(24, new LvCnf(){Id = 24, upNeed = 3800000, Hp = 295, Mp = 354, MinAtk = 7, MaxAtk = 8, MinMtk = 7, MaxMtk = 8, MinDtk = 7, MaxDtk = 8, MinDef = 2, MaxDef = 4, MinMdef = 3, MaxMdef = 5, Hit = 90});
			datas.Add(25, new LvCnf(){Id = 25, upNeed = 4200000, Hp = 318, Mp = 382, MinAtk = 7, MaxAtk = 8, MinMtk = 7, MaxMtk = 8, MinDtk = 7, MaxDtk = 8, MinDef = 2, MaxDef = 4, MinMdef = 3, MaxMdef = 5, Hit = 90});
			datas.Add(26, new LvCnf(){Id = 26, upNeed = 4600000, Hp = 344, Mp = 412, MinAtk = 7, MaxAtk = 9, MinMtk = 7, MaxMtk = 9, MinDtk = 7, MaxDtk = 9, MinDef = 2, MaxDef = 4, MinMdef = 3, MaxMdef = 5, Hit = 90});
			datas.Add(27, new LvCnf(){Id = 27, upNeed = 5000000, Hp = 371, Mp = 445, MinAtk = 7, MaxAtk = 9, MinMtk = 7, MaxMtk = 9, MinDtk = 7, MaxDtk = 9, MinDef = 3, MaxDef = 4, MinMdef = 3, MaxMdef = 5, Hit = 90});
			datas.Add(28, new LvCnf(){Id = 28, upNeed = 5400000, Hp = 401, Mp = 481, MinAtk = 8, MaxAtk = 9, MinMtk = 8, MaxMtk = 9, MinDtk = 8, MaxDtk = 9, MinDef = 3, MaxDef = 4, MinMdef = 3, MaxMdef = 5, Hit = 90});
			datas.Add(29, new LvCnf(){Id = 29, upNeed = 5800000, Hp = 433, Mp = 520, MinAtk = 8, MaxAtk = 9, MinMtk = 8, MaxMtk = 9, MinDtk = 8, MaxDtk = 9, MinDef = 3, MaxDef = 4, MinMdef = 3, MaxMdef = 5, Hit = 90});
			datas.Add(30, new LvCnf(){Id = 30, upNeed = 6200000, Hp = 468, Mp = 561, MinAtk = 8, MaxAtk = 9, MinMtk = 8, MaxMtk = 9, MinDtk = 8, MaxDtk = 9, MinDef = 3, MaxDef = 4, MinMdef = 3, MaxMdef = 5, Hit = 90});
			// From Id 30 to 33 upNeed rises by a flat 1400000 per row (6200000, 7600000, 9000000,
			// 10400000), after steps of 400000 per row from Id 19 to 30.
			datas.Add(31, new LvCnf(){Id = 31, upNeed = 7600000, Hp = 505, Mp = 606, MinAtk = 8, MaxAtk = 10, MinMtk = 8, MaxMtk = 10, MinDtk = 8, MaxDtk = 10, MinDef = 3, MaxDef = 4, MinMdef = 3, MaxMdef = 5, Hit = 90});
			datas.Add(32, new LvCnf(){Id = 32, upNeed = 9000000, Hp = 546, Mp = 655, MinAtk = 8, MaxAtk = 10, MinMtk = 8, MaxMtk = 10, MinDtk = 8, MaxDtk = 10, MinDef = 3, MaxDef = 4, MinMdef = 3, MaxMdef = 5, Hit = 90});
			datas.Add(33, new LvCnf(){Id = 33, upNeed = 10400000, Hp = 589, Mp = 707, MinAtk = 9, MaxAtk = 10, MinMtk = 9, MaxMtk = 10, MinDtk = 9, MaxDtk = 10, MinDef = 3, MaxDef = 4, MinMdef = 3, MaxMdef = 5, Hit = 90});
			// upNeed doubles here, from 10400000 at Id 33 to 20800000. It then climbs by 10400000
			// for the next two rows, and the step size changes again at Id 37 (41600000 to
			// 60000000).
			datas.Add(34, new LvCnf(){Id = 34, upNeed = 20800000, Hp = 636, Mp = 764, MinAtk = 9, MaxAtk = 10, MinMtk = 9, MaxMtk = 10, MinDtk = 9, MaxDtk = 10, MinDef = 3, MaxDef = 5, MinMdef = 4, MaxMdef = 6, Hit = 90});
			datas.Add(35, new LvCnf(){Id = 35, upNeed = 31200000, Hp = 687, Mp = 825, MinAtk = 9, MaxAtk = 10, MinMtk = 9, MaxMtk = 10, MinDtk = 9, MaxDtk = 10, MinDef = 3, MaxDef = 5, MinMdef = 4, MaxMdef = 6, Hit = 90});
			datas.Add(36, new LvCnf(){Id = 36, upNeed = 41600000, Hp = 742, Mp = 891, MinAtk = 9, MaxAtk = 11, MinMtk = 9, MaxMtk = 11, MinDtk = 9, MaxDtk = 11, MinDef = 3, MaxDef = 5, MinMdef = 4, MaxMdef = 6, Hit = 90});
			datas.Add(37, new LvCnf(){Id = 37, upNeed = 60000000, Hp = 802, Mp = 962, MinAtk = 9, MaxAtk = 11, MinMtk = 9, MaxMtk = 11, MinDtk = 9, MaxDtk = 11, MinDef = 3, MaxDef = 5, MinMdef = 4, MaxMdef = 6, Hit = 90});
			datas.Add(38, new LvCnf(){Id = 38, upNeed = 78400000, Hp = 866, Mp = 1039, MinAtk = 10, MaxAtk = 11, MinMtk = 10, MaxMtk = 11, MinDtk = 10, MaxDtk = 11, MinDef = 3, MaxDef = 5, MinMdef = 4, MaxMdef = 6, Hit = 90});
			datas.Add(39, new LvCnf(){Id = 39, upNeed = 96800000, Hp = 935, Mp = 1122, MinAtk = 10, MaxAtk = 11, MinMtk = 10, MaxMtk = 11, MinDtk = 10, MaxDtk = 11, MinDef = 3, MaxDef = 5, MinMdef = 4, MaxMdef = 6, Hit = 90});
			datas.Add(40, new LvCnf(){Id = 40, upNeed = 115200000, Hp = 1010, Mp = 1212, MinAtk = 10, MaxAtk = 11, MinMtk = 10, MaxMtk = 11, MinDtk = 10, MaxDtk = 11, MinDef = 4, MaxDef = 5, MinMdef = 4, MaxMdef = 6, Hit = 90});
			// upNeed jumps from 115200000 at Id 40 to 230800000, about twice as much. Each of the
			// next four rows then adds 115600000, reaching 693200000 at Id 45.
			datas.Add(41, new LvCnf(){Id = 41, upNeed = 230800000, Hp = 1091, Mp = 1309, MinAtk = 10, MaxAtk = 12, MinMtk = 10, MaxMtk = 12, MinDtk = 10, MaxDtk = 12, MinDef = 4, MaxDef = 5, MinMdef = 4, MaxMdef = 6, Hit = 90});
			datas.Add(42, new LvCnf(){Id = 42, upNeed = 346400000, Hp = 1178, Mp = 1414, MinAtk = 10, MaxAtk = 12, MinMtk = 10, MaxMtk = 12, MinDtk = 10, MaxDtk = 12, MinDef = 4, MaxDef = 5, MinMdef = 4, MaxMdef = 6, Hit = 90});
			datas.Add(43, new LvCnf(){Id = 43, upNeed = 462000000, Hp = 1273, Mp = 1527, MinAtk = 11, MaxAtk = 12, MinMtk = 11, MaxMtk = 12, MinDtk = 11, MaxDtk = 12, MinDef = 4, MaxDef = 5, MinMdef = 4, MaxMdef = 6, Hit = 90});
			datas.Add(44, new LvCnf(){Id = 44, upNeed = 577600000, Hp = 1374, Mp = 1649, MinAtk = 11, MaxAtk = 12, MinMtk = 11, MaxMtk = 12, MinDtk = 11, MaxDtk = 12, MinDef = 4, MaxDef = 5, MinMdef = 4, MaxMdef = 6, Hit = 90});
			datas.Add(45, new LvCnf(){Id = 45, upNeed = 693200000, Hp = 1484, Mp = 1781, MinAtk = 11, MaxAtk = 12, MinMtk = 11, MaxMtk = 12, MinDtk = 11, MaxDtk = 12, MinDef = 4, MaxDef = 5, MinMdef = 4, MaxMdef = 6, Hit = 90});
			datas.Add(46, new LvCnf(){Id = 46, upNeed = 753200001, Hp = 1603, Mp = 1924, MinAtk = 11, MaxAtk = 13, MinMtk = 11, MaxMtk = 13, MinDtk = 11, MaxDtk = 13, MinDef = 4, MaxDef = 5, MinMdef = 4, MaxMdef = 6, Hit = 90});
			datas.Add(47, new LvCnf(){Id = 47, upNeed = 813200002, Hp = 1732, Mp = 2078, MinAtk = 11, MaxAtk = 13, MinMtk = 11, MaxMtk = 13, MinDtk = 11, MaxDtk = 13, MinDef = 4, MaxDef = 6, MinMdef = 5, MaxMdef = 7, Hit = 90});
			datas.Add(48, new LvCnf(){Id = 48, upNeed = 873200003, Hp = 1870, Mp = 2244, MinAtk = 12, MaxAtk = 13, MinMtk = 12, MaxMtk = 13, MinDtk = 12, MaxDtk = 13, MinDef = 4, MaxDef = 6, MinMdef = 5, MaxMdef = 7, Hit = 90});
			datas.Add(49, new LvCnf(){Id = 49, upNeed = 933200004, Hp = 2020, Mp = 2424, MinAtk = 12, MaxAtk = 13, MinMtk = 12, MaxMtk = 13, MinDtk = 12, MaxDtk = 13, MinDef = 4, MaxDef = 6, MinMdef = 5, MaxMdef = 7, Hit = 90});
			datas.Add(50, new LvCnf(){Id = 50, upNeed = 993200005, Hp = 2181, Mp = 2618, MinAtk = 12, MaxAtk = 13, MinMtk = 12, MaxMtk = 13, MinDtk = 12, MaxDtk = 13, MinDef = 4, MaxDef = 6, MinMdef = 5, MaxMdef = 7, Hit = 90});
			datas.Add(51, new LvCnf(){Id = 51, upNeed = 1053200006, Hp = 2356, Mp = 2827, MinAtk = 12, MaxAtk = 14, MinMtk = 12, MaxMtk = 14, MinDtk = 12, MaxDtk = 14, MinDef = 4, MaxDef = 6, MinMdef = 5, MaxMdef = 7, Hit = 90});
			datas.Add(52, new LvCnf(){Id = 52, upNeed = 1400000000, Hp = 2544, Mp = 3053, MinAtk = 12, MaxAtk = 14, MinMtk = 12, MaxMtk = 14, MinDtk = 12, MaxDtk = 14, MinDef = 4, MaxDef = 6, MinMdef = 5, MaxMdef = 7, Hit = 90});
			// 2000000000 is the last upNeed value below the int maximum of 2147483647.
			datas.Add(53, new LvCnf(){Id = 53, upNeed = 2000000000, Hp = 2748, Mp = 3298, MinAtk = 13, MaxAtk = 14, MinMtk = 13, MaxMtk = 14, MinDtk = 13, MaxDtk = 14, MinDef = 5, MaxDef = 6, MinMdef = 5, MaxMdef = 7, Hit = 90});
			// 4000000000 is past the int maximum, and from Id 55 on the values are past the uint
			// maximum too. For these rows to compile, upNeed must be declared with a type that
			// holds values beyond the 32-bit range; narrowing it to int would break the build at
			// this row.
			datas.Add(54, new LvCnf(){Id = 54, upNeed = 4000000000, Hp = 2968, Mp = 3562, MinAtk = 13, MaxAtk = 14, MinMtk = 13, MaxMtk = 14, MinDtk = 13, MaxDtk = 14, MinDef = 5, MaxDef = 6, MinMdef = 5, MaxMdef = 7, Hit = 90});
			datas.Add(55, new LvCnf(){Id = 55, upNeed = 6000000000, Hp = 3205, Mp = 3847, MinAtk = 13, MaxAtk = 14, MinMtk = 13, MaxMtk = 14, MinDtk = 13, MaxDtk = 14, MinDef = 5, MaxDef = 6, MinMdef = 5, MaxMdef = 7, Hit = 90});
			datas.Add(56, new LvCnf(){Id = 56, upNeed = 8000000000, Hp = 3462, Mp = 4154, MinAtk = 13, MaxAtk = 15, MinMtk = 13, MaxMtk = 15, MinDtk = 13, MaxDtk = 15, MinDef = 5, MaxDef = 6, MinMdef = 5, MaxMdef = 7, Hit = 90});
			datas.Add(57, new LvCnf(){Id = 57, upNeed = 13000000000, Hp = 3739, Mp = 4487, MinAtk = 13, MaxAtk = 15, MinMtk = 13, MaxMtk = 15, MinDtk = 13, MaxDtk = 15, MinDef = 5, MaxDef = 6, MinMdef = 5, MaxMdef = 7, Hit = 90});
			datas.Add(58, new LvCnf(){Id = 58, upNeed = 23200000000, Hp = 4038, Mp = 4846, MinAtk = 14, MaxAtk = 15, MinMtk = 14, MaxMtk = 15, MinDtk = 14, MaxDtk = 15, MinDef = 5, MaxDef = 6, MinMdef = 5, MaxMdef = 7, Hit = 90});
			datas.Add(59, new LvCnf(){Id = 59, upNeed = 43200000000, Hp = 4361, Mp = 5234, MinAtk = 14, MaxAtk = 15, MinMtk = 14, MaxMtk = 15, MinDtk = 14, MaxDtk = 15, MinDef = 5, MaxDef = 6, MinMdef = 5, MaxMdef = 7, Hit = 90});
			datas.Add(60, new LvCnf(){Id = 60, upNeed = 63200000000, Hp = 4710, Mp = 5652, MinAtk = 14, MaxAtk = 15, MinMtk = 14, MaxMtk = 15, MinDtk = 14, MaxDtk = 15, MinDef = 5, MaxDef = 7, MinMdef = 6, MaxMdef = 8, Hit = 90});
			datas.Add(61, new LvCnf(){Id = 61, upNeed = 83200000000, Hp = 5087, Mp = 6104, MinAtk = 14, MaxAtk = 16, MinMtk = 14, MaxMtk = 16, MinDtk = 14, MaxDtk = 16, MinDef = 5, MaxDef = 7, MinMdef = 6, MaxMdef = 8, Hit = 90});
			datas.Add(62, new LvCnf(){Id = 62, upNeed = 123200000000, Hp = 5494, Mp = 6593, MinAtk = 14, MaxAtk = 16, MinMtk = 14, MaxMtk = 16, MinDtk = 14, MaxDtk = 16, MinDef = 5, MaxDef = 7, MinMdef = 6, MaxMdef = 8, Hit = 90});
			// From here upNeed gaps grow to 120000000000, then 150000000000, then a steady
			// 100000000000 per row from Id 65 up to Id 70.
			datas.Add(63, new LvCnf(){Id = 63, upNeed = 243200000000, Hp = 5934, Mp = 7120, MinAtk = 15, MaxAtk = 16, MinMtk = 15, MaxMtk = 16, MinDtk = 15, MaxDtk = 16, MinDef = 5, MaxDef = 7, MinMdef = 6, MaxMdef = 8, Hit = 90});
			datas.Add(64, new LvCnf(){Id = 64, upNeed = 393200000000, Hp = 6408, Mp = 7690, MinAtk = 15, MaxAtk = 16, MinMtk = 15, MaxMtk = 16, MinDtk = 15, MaxDtk = 16, MinDef = 5, MaxDef = 7, MinMdef = 6, MaxMdef = 8, Hit = 90});
			datas.Add(65, new LvCnf(){Id = 65, upNeed = 493200000000, Hp = 6921, Mp = 8305, MinAtk = 15, MaxAtk = 16, MinMtk = 15, MaxMtk = 16, MinDtk = 15, MaxDtk = 16, MinDef = 5, MaxDef = 7, MinMdef = 6, MaxMdef = 8, Hit = 90});
			datas.Add(66, new LvCnf(){Id = 66, upNeed = 593200000000, Hp = 7475, Mp = 8970, MinAtk = 15, MaxAtk = 17, MinMtk = 15, MaxMtk = 17, MinDtk = 15, MaxDtk = 17, MinDef = 6, MaxDef = 7, MinMdef = 6, MaxMdef = 8, Hit = 90});
			datas.Add(67, new LvCnf(){Id = 67, upNeed = 693200000000, Hp = 8073, Mp = 9687, MinAtk = 15, MaxAtk = 17, MinMtk = 15, MaxMtk = 17, MinDtk = 15, MaxDtk = 17, MinDef = 6, MaxDef = 7, MinMdef = 6, MaxMdef = 8, Hit = 90});
			datas.Add(68, new LvCnf(){Id = 68, upNeed = 793200000000, Hp = 8719, Mp = 10462, MinAtk = 16, MaxAtk = 17, MinMtk = 16, MaxMtk = 17, MinDtk = 16, MaxDtk = 17, MinDef = 6, MaxDef = 7, MinMdef = 6, MaxMdef = 8, Hit = 90});
			datas.Add(69, new LvCnf(){Id = 69, upNeed = 893200000000, Hp = 9416, Mp = 11299, MinAtk = 16, MaxAtk = 17, MinMtk = 16, MaxMtk = 17, MinDtk = 16, MaxDtk = 17, MinDef = 6, MaxDef = 7, MinMdef = 6, MaxMdef = 8, Hit = 90});
			// upNeed reaches 993200000000 here and stays at exactly that value through Id 99, so
			// from Id 70 on it no longer increases. Code that compares neighbouring rows by upNeed
			// will find thirty equal values.
			datas.Add(70, new LvCnf(){Id = 70, upNeed = 993200000000, Hp = 10169, Mp = 12203, MinAtk = 16, MaxAtk = 17, MinMtk = 16, MaxMtk = 17, MinDtk = 16, MaxDtk = 17, MinDef = 6, MaxDef = 7, MinMdef = 6, MaxMdef = 8, Hit = 90});
			datas.Add(71, new LvCnf(){Id = 71, upNeed = 993200000000, Hp = 10983, Mp = 13180, MinAtk = 16, MaxAtk = 18, MinMtk = 16, MaxMtk = 18, MinDtk = 16, MaxDtk = 18, MinDef = 6, MaxDef = 7, MinMdef = 6, MaxMdef = 8, Hit = 90});
			datas.Add(72, new LvCnf(){Id = 72, upNeed = 993200000000, Hp = 11862, Mp = 14234, MinAtk = 16, MaxAtk = 18, MinMtk = 16, MaxMtk = 18, MinDtk = 16, MaxDtk = 18, MinDef = 6, MaxDef = 7, MinMdef = 6, MaxMdef = 8, Hit = 90});
			datas.Add(73, new LvCnf(){Id = 73, upNeed = 993200000000, Hp = 12811, Mp = 15373, MinAtk = 17, MaxAtk = 18, MinMtk = 17, MaxMtk = 18, MinDtk = 17, MaxDtk = 18, MinDef = 6, MaxDef = 8, MinMdef = 7, MaxMdef = 9, Hit = 90});
			datas.Add(74, new LvCnf(){Id = 74, upNeed = 993200000000, Hp = 13835, Mp = 16603, MinAtk = 17, MaxAtk = 18, MinMtk = 17, MaxMtk = 18, MinDtk = 17, MaxDtk = 18, MinDef = 6, MaxDef = 8, MinMdef = 7, MaxMdef = 9, Hit = 90});
			datas.Add(75, new LvCnf(){Id = 75, upNeed = 993200000000, Hp = 14942, Mp = 17931, MinAtk = 17, MaxAtk = 18, MinMtk = 17, MaxMtk = 18, MinDtk = 17, MaxDtk = 18, MinDef = 6, MaxDef = 8, MinMdef = 7, MaxMdef = 9, Hit = 90});
			datas.Add(76, new LvCnf(){Id = 76, upNeed = 993200000000, Hp = 16138, Mp = 19365, MinAtk = 17, MaxAtk = 19, MinMtk = 17, MaxMtk = 19, MinDtk = 17, MaxDtk = 19, MinDef = 6, MaxDef = 8, MinMdef = 7, MaxMdef = 9, Hit = 90});
			datas.Add(77, new LvCnf(){Id = 77, upNeed = 993200000000, Hp = 17429, Mp = 20915, MinAtk = 17, MaxAtk = 19, MinMtk = 17, MaxMtk = 19, MinDtk = 17, MaxDtk = 19, MinDef = 6, MaxDef = 8, MinMdef = 7, MaxMdef = 9, Hit = 90});
			datas.Add(78, new LvCnf(){Id = 78, upNeed = 993200000000, Hp = 18823, Mp = 22588, MinAtk = 18, MaxAtk = 19, MinMtk = 18, MaxMtk = 19, MinDtk = 18, MaxDtk = 19, MinDef = 6, MaxDef = 8, MinMdef = 7, MaxMdef = 9, Hit = 90});
			datas.Add(79, new LvCnf(){Id = 79, upNeed = 993200000000, Hp = 20329, Mp = 24395, MinAtk = 18, MaxAtk = 19, MinMtk = 18, MaxMtk = 19, MinDtk = 18, MaxDtk = 19, MinDef = 7, MaxDef = 8, MinMdef = 7, MaxMdef = 9, Hit = 90});
			datas.Add(80, new LvCnf(){Id = 80, upNeed = 993200000000, Hp = 21955, Mp = 26347, MinAtk = 18, MaxAtk = 19, MinMtk = 18, MaxMtk = 19, MinDtk = 18, MaxDtk = 19, MinDef = 7, MaxDef = 8, MinMdef = 7, MaxMdef = 9, Hit = 90});
			// MaxAtk reaches 20 here, matching 4 + 80 / 5 = 20.
			datas.Add(81, new LvCnf(){Id = 81, upNeed = 993200000000, Hp = 23712, Mp = 28454, MinAtk = 18, MaxAtk = 20, MinMtk = 18, MaxMtk = 20, MinDtk = 18, MaxDtk = 20, MinDef = 7, MaxDef = 8, MinMdef = 7, MaxMdef = 9, Hit = 90});
			datas.Add(82, new LvCnf(){Id = 82, upNeed = 993200000000, Hp = 25609, Mp = 30731, MinAtk = 18, MaxAtk = 20, MinMtk = 18, MaxMtk = 20, MinDtk = 18, MaxDtk = 20, MinDef = 7, MaxDef = 8, MinMdef = 7, MaxMdef = 9, Hit = 90});
			datas.Add(83, new LvCnf(){Id = 83, upNeed = 993200000000, Hp = 27658, Mp = 33189, MinAtk = 19, MaxAtk = 20, MinMtk = 19, MaxMtk = 20, MinDtk = 19, MaxDtk = 20, MinDef = 7, MaxDef = 8, MinMdef = 7, MaxMdef = 9, Hit = 90});
			datas.Add(84, new LvCnf(){Id = 84, upNeed = 993200000000, Hp = 29870, Mp = 35845, MinAtk = 19, MaxAtk = 20, MinMtk = 19, MaxMtk = 20, MinDtk = 19, MaxDtk = 20, MinDef = 7, MaxDef = 8, MinMdef = 7, MaxMdef = 9, Hit = 90});
			datas.Add(85, new LvCnf(){Id = 85, upNeed = 993200000000, Hp = 32260, Mp = 38712, MinAtk = 19, MaxAtk = 20, MinMtk = 19, MaxMtk = 20, MinDtk = 19, MaxDtk = 20, MinDef = 7, MaxDef = 8, MinMdef = 7, MaxMdef = 9, Hit = 90});
			// MaxDef steps to 9 and Mdef to 8-10, again thirteen rows after the step at Id 73.
			datas.Add(86, new LvCnf(){Id = 86, upNeed = 993200000000, Hp = 34841, Mp = 41809, MinAtk = 19, MaxAtk = 21, MinMtk = 19, MaxMtk = 21, MinDtk = 19, MaxDtk = 21, MinDef = 7, MaxDef = 9, MinMdef = 8, MaxMdef = 10, Hit = 90});
			datas.Add(87, new LvCnf(){Id = 87, upNeed = 993200000000, Hp = 37628, Mp = 45154, MinAtk = 19, MaxAtk = 21, MinMtk = 19, MaxMtk = 21, MinDtk = 19, MaxDtk = 21, MinDef = 7, MaxDef = 9, MinMdef = 8, MaxMdef = 10, Hit = 90});
			datas.Add(88, new LvCnf(){Id = 88, upNeed = 993200000000, Hp = 40638, Mp = 48766, MinAtk = 20, MaxAtk = 21, MinMtk = 20, MaxMtk = 21, MinDtk = 20, MaxDtk = 21, MinDef = 7, MaxDef = 9, MinMdef = 8, MaxMdef = 10, Hit = 90});
			datas.Add(89, new LvCnf(){Id = 89, upNeed = 993200000000, Hp = 43890, Mp = 52668, MinAtk = 20, MaxAtk = 21, MinMtk = 20, MaxMtk = 21, MinDtk = 20, MaxDtk = 21, MinDef = 7, MaxDef = 9, MinMdef = 8, MaxMdef = 10, Hit = 90});
			datas.Add(90, new LvCnf(){Id = 90, upNeed = 993200000000, Hp = 47401, Mp = 56881, MinAtk = 20, MaxAtk = 21, MinMtk = 20, MaxMtk = 21, MinDtk = 20, MaxDtk = 21, MinDef = 7, MaxDef = 9, MinMdef = 8, MaxMdef = 10, Hit = 90});
			datas.Add(91, new LvCnf(){Id = 91, upNeed = 993200000000, Hp = 51193, Mp = 61432, MinAtk = 20, MaxAtk = 22, MinMtk = 20, MaxMtk = 22, MinDtk = 20, MaxDtk = 22, MinDef = 7, MaxDef = 9, MinMdef = 8, MaxMdef = 10, Hit = 90});
			// Last MinDef step, from 7 to 8, matching 1 + 91 / 13 = 8.
			datas.Add(92, new LvCnf(){Id = 92, upNeed = 993200000000, Hp = 55288, Mp = 66346, MinAtk = 20, MaxAtk = 22, MinMtk = 20, MaxMtk = 22, MinDtk = 20, MaxDtk = 22, MinDef = 8, MaxDef = 9, MinMdef = 8, MaxMdef = 10, Hit = 90});
			datas.Add(93, new LvCnf(){Id = 93, upNeed = 993200000000, Hp = 59711, Mp = 71654, MinAtk = 21, MaxAtk = 22, MinMtk = 21, MaxMtk = 22, MinDtk = 21, MaxDtk = 22, MinDef = 8, MaxDef = 9, MinMdef = 8, MaxMdef = 10, Hit = 90});
			datas.Add(94, new LvCnf(){Id = 94, upNeed = 993200000000, Hp = 64488, Mp = 77386, MinAtk = 21, MaxAtk = 22, MinMtk = 21, MaxMtk = 22, MinDtk = 21, MaxDtk = 22, MinDef = 8, MaxDef = 9, MinMdef = 8, MaxMdef = 10, Hit = 90});
			datas.Add(95, new LvCnf(){Id = 95, upNeed = 993200000000, Hp = 69648, Mp = 83577, MinAtk = 21, MaxAtk = 22, MinMtk = 21, MaxMtk = 22, MinDtk = 21, MaxDtk = 22, MinDef = 8, MaxDef = 9, MinMdef = 8, MaxMdef = 10, Hit = 90});
			datas.Add(96, new LvCnf(){Id = 96, upNeed = 993200000000, Hp = 75219, Mp = 90263, MinAtk = 21, MaxAtk = 23, MinMtk = 21, MaxMtk = 23, MinDtk = 21, MaxDtk = 23, MinDef = 8, MaxDef = 9, MinMdef = 8, MaxMdef = 10, Hit = 90});
			datas.Add(97, new LvCnf(){Id = 97, upNeed = 993200000000, Hp = 81237, Mp = 97484, MinAtk = 21, MaxAtk = 23, MinMtk = 21, MaxMtk = 23, MinDtk = 21, MaxDtk = 23, MinDef = 8, MaxDef = 9, MinMdef = 8, MaxMdef = 10, Hit = 90});
			datas.Add(98, new LvCnf(){Id = 98, upNeed = 993200000000, Hp = 87736, Mp = 105283, MinAtk = 22, MaxAtk = 23, MinMtk = 22, MaxMtk = 23, MinDtk = 22, MaxDtk = 23, MinDef = 8, MaxDef = 9, MinMdef = 8, MaxMdef = 10, Hit = 90});
			// Last row; keys run from 1 to 99, so Dictionary lookups for 0, 100 or any other
			// absent Id find nothing (TryGetValue returns false, and the indexer throws
			// KeyNotFoundException). Here MaxDef reaches 10 and the Mdef pair reaches 9-11, the
			// last defence step.
			datas.Add(99, new LvCnf(){Id = 99, upNeed = 993200000000, Hp = 94755, Mp = 113706, MinAtk = 22, MaxAtk = 23, MinMtk = 22, MaxMtk = 23, MinDtk = 22, MaxDtk = 23, MinDef = 8, MaxDef = 10, MinMdef = 9, MaxMdef = 11, Hit = 90});
			// Runs only after all 99 Add calls succeed, so if any Add threw, the table is never
			// registered. It stores this dictionary object itself under the name "LvCnf", so later
			// changes made through classDataMap to that entry's contents act on the same instance
			// built here.
			classDataMap.Add("LvCnf", datas);
		}
	}

}
