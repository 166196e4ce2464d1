using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The daily mission table: ids 1 to 9, one digit each, as the saved id string keeps them.
/// </summary>
public class DailyMissionBaseData
{
    public enum DailyMissionType { COIN, FRUITMACHINE, GEM, LEVEL, EGG, MONSTER, BAOXIANG, COMBO, OPEN_BAOXIANG }

    public class DailyMissionUnit
    {
        public int id;
        public DailyMissionType type;
        public int level;
        public int[][] num;             //target by hero, then level
        public string[] questdes;       //text before and after the target
        public int rewardid;
        public int[][] rewardnum;       //reward count by hero, then level
    }

    private Dictionary<int, DailyMissionUnit> _data = new Dictionary<int, DailyMissionUnit>();
    private Random random = new Random();

    // Columns: id, type, text before, text after, targets, reward id, reward counts; heroes split by '|',
    // levels by ','.
    public DailyMissionBaseData(string strFilePath)
    {
        ArrayList list = ReadDatFile.Instance.GetFileStringArray(strFilePath, true);
        // The first three lines are headers; data starts at the fourth.
        for (int i = 3; i < list.Count; ++i)
        {
            string[] contents = ReadDatFile.Instance.GetDataByLine((string)list[i]);
            if (contents.Length < 7)
            {
                // A short row ends the read; any rows after it are ignored.
                break;
            }
            DailyMissionUnit unit = new DailyMissionUnit();
            unit.id = int.Parse(contents[0]);
            unit.type = (DailyMissionType)Enum.Parse(typeof(DailyMissionType), contents[1]);
            unit.questdes = new string[] { contents[2], contents[3] };
            unit.num = ParseCounts(contents[4]);
            unit.rewardid = int.Parse(contents[5]);
            unit.rewardnum = ParseCounts(contents[6]);
            // A repeated id throws, as Dictionary.Add does.
            _data.Add(unit.id, unit);
        }
    }

    private static int[][] ParseCounts(string cell)
    {
        // "10,20|30,40" gives [[10,20],[30,40]]: hero 0 has targets 10 and 20 by level, hero 1 has
        // 30 and 40.
        return cell.Split('|').Select(hero => hero.Split(',').Select(int.Parse).ToArray()).ToArray();
    }

    /// <summary>
    /// count different missions at random, each with a random level.
    /// </summary>
    public List<DailyMissionUnit> getRandomMissions(int count)
    {
        List<DailyMissionUnit> pool = new List<DailyMissionUnit>(_data.Values);
        List<DailyMissionUnit> result = new List<DailyMissionUnit>();
        for (int i = 0; i < count && pool.Count > 0; i++)
        {
            DailyMissionUnit unit = pool[random.Next(pool.Count)];
            // Removing the pick keeps missions distinct; asking for more than the table holds
            // returns all of them.
            pool.Remove(unit);
            // The level range comes from hero 0's targets, so every hero needs as many levels. The
            // level is stored on the shared table unit, so GetDailyMissionUnit later returns it
            // with this level.
            unit.level = random.Next(unit.num[0].Length);
            result.Add(unit);
        }
        return result;
    }

    public DailyMissionUnit GetDailyMissionUnit(int id)
    {
        DailyMissionUnit unit;
        // An unknown id gives null.
        _data.TryGetValue(id, out unit);
        return unit;
    }
}
