/*
 * Checks the Proto serializer on message classes. A full ResLogin with nested objects, lists, a
 * dictionary, enums and a long value must come back field by field. An Item with only one
 * non-default field must marshal to exactly the five bytes in the header comment and read back
 * with defaults.
 */
using System.Collections.Generic;
using LogicSer;
using Serializer;
using Xunit;

/// <summary>
/// No process is started, so this class is not in the GameServer collection.
/// </summary>
public class SerializerTests
{
    [Fact]
    public void ResLoginRoundTripsThroughProto()
    {
        // ItemUUID is above the int range, so the round trip checks that the full long survives.
        var item = new Item {
            ItemUUID = 9000000001L, Count = 3, ItemId = 1201, ItemType = EquipType.ItemTypeWEAPON,
            StrengthAttribute = new List<int> { 1, 2 },
            ElementAttribute = new Dictionary<int, LogicSer.Attribute> { { 3, new LogicSer.Attribute { Hpmax = 100 } } },
        };
        var msg = new ResLogin {
            IsNewHuman = true,
            Info = new AccountInfo {
                UUID = 42, Level = 7, Name = "勇士",
                Equip = new List<Equip> { new Equip { Item = item, Index = EquipIndex.Cloth } },
                Package = new Package { Items = new List<Item> { new Item { ItemId = 5, Count = 20 } } },
                SevenDayTaked = new List<int> { 1, 2, 3 },
                RoleAttribute = new LogicSer.Attribute { Atkmin = 4, Atkmax = 9 },
                MonthCardUser = true, PosIndexNumber = SkillOnPosIndex.Two, PracticeLevel = 11,
            },
        };

        // back starts null, and Unmarshal fills it through the ref.
        ResLogin back = null;
        Proto.Unmarshal(Proto.Marshal(msg), ref back);

        Assert.True(back.IsNewHuman);
        var info = back.Info;
        Assert.Equal(42, info.UUID);
        Assert.Equal(7, info.Level);
        Assert.Equal("勇士", info.Name);
        Assert.Equal(new List<int> { 1, 2, 3 }, info.SevenDayTaked);
        Assert.True(info.MonthCardUser);
        Assert.Equal(SkillOnPosIndex.Two, info.PosIndexNumber);
        Assert.Equal(11, info.PracticeLevel);
        Assert.Equal(9, info.RoleAttribute.Atkmax);
        Assert.Equal(EquipIndex.Cloth, info.Equip[0].Index);
        var equip = info.Equip[0].Item;
        Assert.Equal(9000000001L, equip.ItemUUID);
        Assert.Equal(EquipType.ItemTypeWEAPON, equip.ItemType);
        Assert.Equal(new List<int> { 1, 2 }, equip.StrengthAttribute);
        Assert.Equal(100, equip.ElementAttribute[3].Hpmax);
        Assert.Equal(20, info.Package.Items[0].Count);
    }

    [Fact]
    public void FieldsAtDefaultAreSkippedAndReadBackAsDefaults()
    {
        // Count 0 and an empty list count as defaults, so only ItemId is written.
        var item = new Item { ItemId = 7, Count = 0, StrengthAttribute = new List<int>() };

        byte[] bytes = Proto.Marshal(item);

        // header = presence bits (only ItemId, the 4th field) << 1 | 1, then ItemId big-endian
        Assert.Equal(new byte[] { 0x11, 0, 0, 0, 7 }, bytes);
        Item back = null;
        Proto.Unmarshal(bytes, ref back);
        Assert.Equal(7, back.ItemId);
        Assert.Equal(0, back.Count);
        // An absent object reads back as null, while absent collections read back empty, not null.
        Assert.Null(back.AttributeSuper);
        Assert.Empty(back.StrengthAttribute);
        Assert.Empty(back.ElementAttribute);
    }
}
