/*
 * Checks the table loaders and the save files. Tables are read from the streaming assets folder or
 * from a given path, with three header lines skipped and bad rows dropped. Saved coin, monster,
 * suit and gem lists read back equal to what was written, while the file on disk is not readable
 * XML.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class DataTests
{
    [Fact]
    public void TablesLoadFromStreamingAssets()
    {
        Tabletbl_fundation fund = new Tabletbl_fundation();
        // With true, the file name is looked up in streaming assets; the five rows load under ids
        // 0 to 4, and an unknown id gives null.
        Assert.True(fund.Load("tbl_fundation.txt", true));
        Assert.Equal(new[] { 0, 1, 2, 3, 4 }, fund.AllData().Keys);
        Assert.Equal("5", fund.FindItem(1).m_name);
        Assert.Null(fund.FindItem(99));
        // A second Load on the same table object returns false.
        Assert.False(fund.Load("tbl_fundation.txt", true));

        Tabletbl_sign sign = new Tabletbl_sign();
        Assert.True(sign.Load("tbl_sign.txt", true));
        Assert.Equal(7, sign.ListData().Count);
        Assert.Null(sign.FindItem(8));
    }

    [Fact]
    public void LoadersSkipBadRowsAndStopAtBlankOrShortRow()
    {
        string path = Path.GetTempFileName();
        // After the three header lines, the x row is skipped for its non-numeric id and the blank
        // line ends reading, so row 3 is never loaded and only ids 0 and 2 remain.
        File.WriteAllLines(path, new[] { "h1", "h2", "h3", "0\t1\t2\t10\ta", "x\t5\t2\t20\tb", "2\t10\t2\t30\tc", "", "3\t15\t2\t40\td" });
        Tabletbl_fundation fund = new Tabletbl_fundation();
        Assert.True(fund.Load(path, false));
        Assert.Equal(new[] { 0, 2 }, fund.AllData().Keys);

        // Row 2 has x where a number is expected and is skipped, while row 3 has only four columns
        // and ends reading, so valid row 4 is lost and only id 1 remains.
        File.WriteAllLines(path, new[] { "h1", "h2", "h3", "1\tday1\t1\t50\t2\t5\ts", "2\tday2\tx\t4\t2\t10\ts", "3\tday3\t1\t150", "4\tday4\t2\t8\t2\t20\ts" });
        Tabletbl_sign sign = new Tabletbl_sign();
        Assert.True(sign.Load(path, false));
        Assert.Equal(new[] { 1 }, sign.AllData().Keys);
        File.Delete(path);
    }

    [Fact]
    public void SaveFilesAreEncryptedAndReadBackAsSaved()
    {
        // These values carry more decimals than the F1 text form shows, yet must come back
        // exactly, so the save keeps full float precision.
        Vector3 position = new Vector3(1.26f, -0.333f, 2f);
        Quaternion rotation = new Quaternion(0.1234f, 0, 0.7071068f, 0.7071068f);
        XML.saveCoinData("test_coins", new List<SaveManager.ItemSaveInfo> { new SaveManager.ItemSaveInfo(EItemSpVaule.Gem, position, rotation, new Vector3(0.05f, 1, 1)) });
        XML.saveMonsterData("test_monsters", new List<SaveManager.MonsterSaveInfo> { new SaveManager.MonsterSaveInfo(MonsterType.Snake, "slot2") });
        XML.saveSuitData("test_suits", new List<SaveManager.SuitSaveInfo> { new SaveManager.SuitSaveInfo(4, 7) });
        XML.saveGemData("test_gems", new List<SaveManager.GemSaveInfo> { new SaveManager.GemSaveInfo(GemType.Blue, 3) });

        SaveManager.ItemSaveInfo coin = XML.getCoinData("test_coins")[0];
        Assert.Equal(EItemSpVaule.Gem, coin._type);
        Assert.Equal(position, coin._position);
        Assert.Equal(rotation, coin._rotation);
        Assert.Equal(0.05f, coin._scale.x);
        SaveManager.MonsterSaveInfo monster = XML.getMonsterData("test_monsters")[0];
        Assert.Equal((MonsterType.Snake, "slot2"), (monster._type, monster._parentName));
        SaveManager.SuitSaveInfo suit = XML.getSuitData("test_suits")[0];
        Assert.Equal((4, 7), (suit._id, suit._count));
        SaveManager.GemSaveInfo gem = XML.getGemData("test_gems")[0];
        Assert.Equal((GemType.Blue, 3), (gem._type, gem._count));

        // Files are written under the root path with .xml appended; no angle bracket and no tag
        // name in the text means the content is not stored as readable XML.
        string text = File.ReadAllText(CommonMethods.GetRootPath() + "/test_coins.xml");
        Assert.DoesNotContain("<", text);
        Assert.DoesNotContain("coin", text);
        // A file that does not exist gives an empty list.
        Assert.Empty(XML.getSuitData("no_such_file"));
    }
}
