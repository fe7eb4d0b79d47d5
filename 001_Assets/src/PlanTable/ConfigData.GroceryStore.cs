/*
 * Builds the grocery store table for the PlanTable configuration as a dictionary of GroceryStore
 * rows and stores it in the shared classDataMap under the name "GroceryStore". Nothing is read
 * from disk or parsed here: every row is written out as a constant object initializer, so changing
 * a row means editing this code. Each row carries an Id, a City number, a GoodsInfo string made of
 * four '#'-separated numbers, and a Max value. The GroceryStore method must run before any code
 * reads "GroceryStore" from classDataMap, since only that call puts the table there.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.Serialization;
using Object = System.Object;
namespace PlanTable
{
    partial class ConfigData
    {

        /// <summary>
        /// Takes no input and returns nothing; its only effect is the single add to classDataMap at
        /// the end, after the whole dictionary has been built. Each row is stored typed as
        /// ConfigBase, so GroceryStore must convert to ConfigBase, and a reader has to cast an
        /// entry back to GroceryStore to reach City, GoodsInfo or Max.
        /// </summary>
        public static void GroceryStore()
		{
			var dict = new Dictionary<int, ConfigBase>(123){
			{
			1, new GroceryStore
			{
				Id = 1,
				City = 1,
				GoodsInfo = "31#1#1#100",
				Max = -1,
			}},
			{
			2, new GroceryStore
			{
				Id = 2,
				City = 1,
				GoodsInfo = "32#1#1#100",
				Max = -1,
			}},
			{
			3, new GroceryStore
			{
				Id = 3,
				City = 1,
				GoodsInfo = "115#1#1#1000",
				Max = -1,
			}},
			{
			4, new GroceryStore
			{
				Id = 4,
				City = 1,
				GoodsInfo = "116#1#1#1000",
				Max = -1,
			}},
			{
			5, new GroceryStore
			{
				Id = 5,
				City = 1,
				GoodsInfo = "117#1#1#1000",
				Max = -1,
			}},
			{
			6, new GroceryStore
			{
				Id = 6,
				City = 1,
				GoodsInfo = "118#1#1#1000",
				Max = -1,
			}},
			{
			7, new GroceryStore
			{
				Id = 7,
				City = 1,
				GoodsInfo = "119#1#1#1000",
				Max = -1,
			}},
			{
			8, new GroceryStore
			{
				Id = 8,
				City = 1,
				GoodsInfo = "120#1#1#1000",
				Max = -1,
			}},
			{
			9, new GroceryStore
			{
				Id = 9,
				City = 1,
				GoodsInfo = "121#1#1#1000",
				Max = -1,
			}},
			{
			10, new GroceryStore
			{
				Id = 10,
				City = 1,
				GoodsInfo = "122#1#1#1000",
				Max = -1,
			}},
			{
			11, new GroceryStore
			{
				Id = 11,
				City = 1,
				GoodsInfo = "123#1#1#1000",
				Max = -1,
			}},
			{
			12, new GroceryStore
			{
				Id = 12,
				City = 1,
				GoodsInfo = "124#1#1#1000",
				Max = -1,
			}},
			{
			13, new GroceryStore
			{
				Id = 13,
				City = 1,
				GoodsInfo = "125#1#1#1000",
				Max = -1,
			}},
			{
			14, new GroceryStore
			{
				Id = 14,
				City = 1,
				GoodsInfo = "126#1#1#1000",
				Max = -1,
			}},
			{
			15, new GroceryStore
			{
				Id = 15,
				City = 1,
				GoodsInfo = "112#1#2#10",
				Max = -1,
			}},
			{
			16, new GroceryStore
			{
				Id = 16,
				City = 2,
				GoodsInfo = "33#1#1#550",
				Max = -1,
			}},
			{
			17, new GroceryStore
			{
				Id = 17,
				City = 2,
				GoodsInfo = "34#1#1#550",
				Max = -1,
			}},
			{
			18, new GroceryStore
			{
				Id = 18,
				City = 2,
				GoodsInfo = "39#1#1#1100",
				Max = -1,
			}},
			{
			19, new GroceryStore
			{
				Id = 19,
				City = 2,
				GoodsInfo = "127#1#1#2000",
				Max = -1,
			}},
			{
			20, new GroceryStore
			{
				Id = 20,
				City = 2,
				GoodsInfo = "128#1#1#2000",
				Max = -1,
			}},
			{
			21, new GroceryStore
			{
				Id = 21,
				City = 2,
				GoodsInfo = "129#1#1#2000",
				Max = -1,
			}},
			{
			22, new GroceryStore
			{
				Id = 22,
				City = 2,
				GoodsInfo = "130#1#1#2000",
				Max = -1,
			}},
			{
			23, new GroceryStore
			{
				Id = 23,
				City = 2,
				GoodsInfo = "131#1#1#2000",
				Max = -1,
			}},
			{
			24, new GroceryStore
			{
				Id = 24,
				City = 2,
				GoodsInfo = "132#1#1#2000",
				Max = -1,
			}},
			{
			25, new GroceryStore
			{
				Id = 25,
				City = 2,
				GoodsInfo = "133#1#1#2000",
				Max = -1,
			}},
			{
			26, new GroceryStore
			{
				Id = 26,
				City = 2,
				GoodsInfo = "488#1#1#200000",
				Max = 5,
			}},
			{
			27, new GroceryStore
			{
				Id = 27,
				City = 3,
				GoodsInfo = "35#1#1#2200",
				Max = -1,
			}},
			{
			28, new GroceryStore
			{
				Id = 28,
				City = 3,
				GoodsInfo = "36#1#1#2200",
				Max = -1,
			}},
			{
			29, new GroceryStore
			{
				Id = 29,
				City = 3,
				GoodsInfo = "40#1#1#5000",
				Max = -1,
			}},
			{
			30, new GroceryStore
			{
				Id = 30,
				City = 3,
				GoodsInfo = "42#1#1#10000",
				Max = -1,
			}},
			{
			31, new GroceryStore
			{
				Id = 31,
				City = 3,
				GoodsInfo = "134#1#1#5000",
				Max = -1,
			}},
			{
			32, new GroceryStore
			{
				Id = 32,
				City = 3,
				GoodsInfo = "135#1#1#5000",
				Max = -1,
			}},
			{
			33, new GroceryStore
			{
				Id = 33,
				City = 3,
				GoodsInfo = "136#1#1#5000",
				Max = -1,
			}},
			{
			34, new GroceryStore
			{
				Id = 34,
				City = 3,
				GoodsInfo = "137#1#1#5000",
				Max = -1,
			}},
			{
			35, new GroceryStore
			{
				Id = 35,
				City = 3,
				GoodsInfo = "138#1#1#5000",
				Max = -1,
			}},
			{
			36, new GroceryStore
			{
				Id = 36,
				City = 3,
				GoodsInfo = "139#1#1#5000",
				Max = -1,
			}},
			{
			37, new GroceryStore
			{
				Id = 37,
				City = 3,
				GoodsInfo = "140#1#1#5000",
				Max = -1,
			}},
			{
			38, new GroceryStore
			{
				Id = 38,
				City = 3,
				GoodsInfo = "141#1#1#5000",
				Max = -1,
			}},
			{
			39, new GroceryStore
			{
				Id = 39,
				City = 3,
				GoodsInfo = "142#1#1#5000",
				Max = -1,
			}},
			{
			40, new GroceryStore
			{
				Id = 40,
				City = 3,
				GoodsInfo = "993#1#988#10",
				Max = -1,
			}},
			{
			41, new GroceryStore
			{
				Id = 41,
				City = 3,
				GoodsInfo = "994#1#988#220",
				Max = -1,
			}},
			{
			42, new GroceryStore
			{
				Id = 42,
				City = 3,
				GoodsInfo = "430#2#988#2",
				Max = 10000000,
			}},
			{
			43, new GroceryStore
			{
				Id = 43,
				City = 3,
				GoodsInfo = "431#10#988#2",
				Max = 10000000,
			}},
			{
			44, new GroceryStore
			{
				Id = 44,
				City = 3,
				GoodsInfo = "487#1#2#2000",
				Max = -1,
			}},
			{
			45, new GroceryStore
			{
				Id = 45,
				City = 3,
				GoodsInfo = "106#1#2#500",
				Max = -1,
			}},
			{
			46, new GroceryStore
			{
				Id = 46,
				City = 4,
				GoodsInfo = "35#1#1#2200",
				Max = -1,
			}},
			{
			47, new GroceryStore
			{
				Id = 47,
				City = 4,
				GoodsInfo = "36#1#1#2200",
				Max = -1,
			}},
			{
			48, new GroceryStore
			{
				Id = 48,
				City = 4,
				GoodsInfo = "39#1#1#1100",
				Max = -1,
			}},
			{
			49, new GroceryStore
			{
				Id = 49,
				City = 4,
				GoodsInfo = "43#1#1#2500",
				Max = -1,
			}},
			{
			50, new GroceryStore
			{
				Id = 50,
				City = 4,
				GoodsInfo = "134#1#1#5000",
				Max = -1,
			}},
			{
			51, new GroceryStore
			{
				Id = 51,
				City = 4,
				GoodsInfo = "135#1#1#5000",
				Max = -1,
			}},
			{
			52, new GroceryStore
			{
				Id = 52,
				City = 4,
				GoodsInfo = "136#1#1#5000",
				Max = -1,
			}},
			{
			53, new GroceryStore
			{
				Id = 53,
				City = 4,
				GoodsInfo = "137#1#1#5000",
				Max = -1,
			}},
			{
			54, new GroceryStore
			{
				Id = 54,
				City = 4,
				GoodsInfo = "138#1#1#5000",
				Max = -1,
			}},
			{
			55, new GroceryStore
			{
				Id = 55,
				City = 4,
				GoodsInfo = "139#1#1#5000",
				Max = -1,
			}},
			{
			56, new GroceryStore
			{
				Id = 56,
				City = 4,
				GoodsInfo = "140#1#1#5000",
				Max = -1,
			}},
			{
			57, new GroceryStore
			{
				Id = 57,
				City = 4,
				GoodsInfo = "141#1#1#5000",
				Max = -1,
			}},
			{
			58, new GroceryStore
			{
				Id = 58,
				City = 4,
				GoodsInfo = "142#1#1#5000",
				Max = -1,
			}},
			{
			59, new GroceryStore
			{
				Id = 59,
				City = 5,
				GoodsInfo = "29#1#1#5500",
				Max = -1,
			}},
			{
			60, new GroceryStore
			{
				Id = 60,
				City = 5,
				GoodsInfo = "30#1#1#5500",
				Max = -1,
			}},
			{
			61, new GroceryStore
			{
				Id = 61,
				City = 5,
				GoodsInfo = "40#1#1#5000",
				Max = -1,
			}},
			{
			62, new GroceryStore
			{
				Id = 62,
				City = 5,
				GoodsInfo = "42#1#1#10000",
				Max = -1,
			}},
			{
			63, new GroceryStore
			{
				Id = 63,
				City = 5,
				GoodsInfo = "134#1#1#5000",
				Max = -1,
			}},
			{
			64, new GroceryStore
			{
				Id = 64,
				City = 5,
				GoodsInfo = "135#1#1#5000",
				Max = -1,
			}},
			{
			65, new GroceryStore
			{
				Id = 65,
				City = 5,
				GoodsInfo = "136#1#1#5000",
				Max = -1,
			}},
			{
			66, new GroceryStore
			{
				Id = 66,
				City = 5,
				GoodsInfo = "137#1#1#5000",
				Max = -1,
			}},
			{
			67, new GroceryStore
			{
				Id = 67,
				City = 5,
				GoodsInfo = "138#1#1#5000",
				Max = -1,
			}},
			{
			68, new GroceryStore
			{
				Id = 68,
				City = 5,
				GoodsInfo = "139#1#1#5000",
				Max = -1,
			}},
			{
			69, new GroceryStore
			{
				Id = 69,
				City = 5,
				GoodsInfo = "140#1#1#5000",
				Max = -1,
			}},
			{
			70, new GroceryStore
			{
				Id = 70,
				City = 5,
				GoodsInfo = "141#1#1#5000",
				Max = -1,
			}},
			{
			71, new GroceryStore
			{
				Id = 71,
				City = 5,
				GoodsInfo = "142#1#1#5000",
				Max = -1,
			}},
			{
			72, new GroceryStore
			{
				Id = 72,
				City = 5,
				GoodsInfo = "995#1#988#20",
				Max = -1,
			}},
			{
			73, new GroceryStore
			{
				Id = 73,
				City = 5,
				GoodsInfo = "996#1#988#440",
				Max = -1,
			}},
			{
			74, new GroceryStore
			{
				Id = 74,
				City = 6,
				GoodsInfo = "29#1#1#5500",
				Max = -1,
			}},
			{
			75, new GroceryStore
			{
				Id = 75,
				City = 6,
				GoodsInfo = "30#1#1#5500",
				Max = -1,
			}},
			{
			76, new GroceryStore
			{
				Id = 76,
				City = 6,
				GoodsInfo = "113#1#2#250",
				Max = -1,
			}},
			{
			77, new GroceryStore
			{
				Id = 77,
				City = 6,
				GoodsInfo = "429#1#1#180000",
				Max = 100,
			}},
			{
			78, new GroceryStore
			{
				Id = 78,
				City = 6,
				GoodsInfo = "134#1#1#5000",
				Max = -1,
			}},
			{
			79, new GroceryStore
			{
				Id = 79,
				City = 6,
				GoodsInfo = "135#1#1#5000",
				Max = -1,
			}},
			{
			80, new GroceryStore
			{
				Id = 80,
				City = 6,
				GoodsInfo = "136#1#1#5000",
				Max = -1,
			}},
			{
			81, new GroceryStore
			{
				Id = 81,
				City = 6,
				GoodsInfo = "137#1#1#5000",
				Max = -1,
			}},
			{
			82, new GroceryStore
			{
				Id = 82,
				City = 6,
				GoodsInfo = "138#1#1#5000",
				Max = -1,
			}},
			{
			83, new GroceryStore
			{
				Id = 83,
				City = 6,
				GoodsInfo = "139#1#1#5000",
				Max = -1,
			}},
			{
			84, new GroceryStore
			{
				Id = 84,
				City = 6,
				GoodsInfo = "140#1#1#5000",
				Max = -1,
			}},
			{
			85, new GroceryStore
			{
				Id = 85,
				City = 6,
				GoodsInfo = "141#1#1#5000",
				Max = -1,
			}},
			{
			86, new GroceryStore
			{
				Id = 86,
				City = 6,
				GoodsInfo = "142#1#1#5000",
				Max = -1,
			}},
			{
			87, new GroceryStore
			{
				Id = 87,
				City = 6,
				GoodsInfo = "72#1#2#400",
				Max = -1,
			}},
			{
			88, new GroceryStore
			{
				Id = 88,
				City = 6,
				GoodsInfo = "72#1#1#1100000",
				Max = -1,
			}},
			{
			89, new GroceryStore
			{
				Id = 89,
				City = 7,
				GoodsInfo = "29#1#1#5500",
				Max = -1,
			}},
			{
			90, new GroceryStore
			{
				Id = 90,
				City = 7,
				GoodsInfo = "30#1#1#5500",
				Max = -1,
			}},
			{
			91, new GroceryStore
			{
				Id = 91,
				City = 7,
				GoodsInfo = "111#1#2#1000",
				Max = -1,
			}},
			{
			92, new GroceryStore
			{
				Id = 92,
				City = 7,
				GoodsInfo = "110#1#2#1000",
				Max = -1,
			}},
			{
			93, new GroceryStore
			{
				Id = 93,
				City = 7,
				GoodsInfo = "104#1#2#2000",
				Max = -1,
			}},
			{
			94, new GroceryStore
			{
				Id = 94,
				City = 7,
				GoodsInfo = "134#1#1#5000",
				Max = -1,
			}},
			{
			95, new GroceryStore
			{
				Id = 95,
				City = 7,
				GoodsInfo = "135#1#1#5000",
				Max = -1,
			}},
			{
			96, new GroceryStore
			{
				Id = 96,
				City = 7,
				GoodsInfo = "136#1#1#5000",
				Max = -1,
			}},
			{
			97, new GroceryStore
			{
				Id = 97,
				City = 7,
				GoodsInfo = "137#1#1#5000",
				Max = -1,
			}},
			{
			98, new GroceryStore
			{
				Id = 98,
				City = 7,
				GoodsInfo = "138#1#1#5000",
				Max = -1,
			}},
			{
			99, new GroceryStore
			{
				Id = 99,
				City = 7,
				GoodsInfo = "139#1#1#5000",
				Max = -1,
			}},
			{
			100, new GroceryStore
			{
				Id = 100,
				City = 7,
				GoodsInfo = "140#1#1#5000",
				Max = -1,
			}},
			{
			101, new GroceryStore
			{
				Id = 101,
				City = 7,
				GoodsInfo = "141#1#1#5000",
				Max = -1,
			}},
			{
			102, new GroceryStore
			{
				Id = 102,
				City = 7,
				GoodsInfo = "142#1#1#5000",
				Max = -1,
			}},
			{
			103, new GroceryStore
			{
				Id = 103,
				City = 8,
				GoodsInfo = "105#1#2#3000",
				Max = -1,
			}},
			{
			104, new GroceryStore
			{
				Id = 104,
				City = 8,
				GoodsInfo = "107#1#2#100",
				Max = -1,
			}},
			{
			105, new GroceryStore
			{
				Id = 105,
				City = 8,
				GoodsInfo = "108#1#2#2000",
				Max = -1,
			}},
			{
			106, new GroceryStore
			{
				Id = 106,
				City = 8,
				GoodsInfo = "109#1#2#5000",
				Max = -1,
			}},
			{
			107, new GroceryStore
			{
				Id = 107,
				City = 8,
				GoodsInfo = "72#1#2#400",
				Max = -1,
			}},
			{
			108, new GroceryStore
			{
				Id = 108,
				City = 8,
				GoodsInfo = "73#1#2#2000",
				Max = -1,
			}},
			{
			109, new GroceryStore
			{
				Id = 109,
				City = 8,
				GoodsInfo = "114#1#2#500",
				Max = -1,
			}},
			{
			110, new GroceryStore
			{
				Id = 110,
				City = 8,
				GoodsInfo = "429#1#2#40",
				Max = -1,
			}},
			{
			111, new GroceryStore
			{
				Id = 111,
				City = 8,
				GoodsInfo = "430#1#2#100",
				Max = 2500,
			}},
			{
			112, new GroceryStore
			{
				Id = 112,
				City = 8,
				GoodsInfo = "431#10#2#100",
				Max = 2500,
			}},
			{
			113, new GroceryStore
			{
				Id = 113,
				City = 8,
				GoodsInfo = "45#100#988#50",
				Max = -1,
			}},
			{
			114, new GroceryStore
			{
				Id = 114,
				City = 8,
				GoodsInfo = "44#1#2#500",
				Max = -1,
			}},
			{
			115, new GroceryStore
			{
				Id = 115,
				City = 8,
				GoodsInfo = "1327#1#988#40",
				Max = -1,
			}},
			{
			116, new GroceryStore
			{
				Id = 116,
				City = 8,
				GoodsInfo = "1328#1#988#880",
				Max = -1,
			}},
			{
			117, new GroceryStore
			{
				Id = 117,
				City = 8,
				GoodsInfo = "41#1#2#50",
				Max = -1,
			}},
			{
			118, new GroceryStore
			{
				Id = 118,
				City = 8,
				GoodsInfo = "1000#1#988#20",
				Max = -1,
			}},
			{
			119, new GroceryStore
			{
				Id = 119,
				City = 8,
				GoodsInfo = "1001#1#1#5000000",
				Max = 10,
			}},
			{
			120, new GroceryStore
			{
				Id = 120,
				City = 8,
				GoodsInfo = "1001#1#988#100",
				Max = -1,
			}},
			{
			121, new GroceryStore
			{
				Id = 121,
				City = 8,
				GoodsInfo = "1290#1#988#25",
				Max = -1,
			}},
			{
			122, new GroceryStore
			{
				Id = 122,
				City = 8,
				GoodsInfo = "1291#1#988#2",
				Max = -1,
			}},
			{
			123, new GroceryStore
			{
				Id = 123,
				City = 8,
				GoodsInfo = "2#2500#988#100",
				Max = 99,
			}},
		};
         // Runs only after the initializer has finished, so a failure in any row stops the table
         // from being stored at all. The string "GroceryStore" is the name under which readers
         // fetch this table, so it has to match the name they use exactly.
         classDataMap.Add("GroceryStore",dict);
		}
	}
}
