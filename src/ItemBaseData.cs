/*
 * Loads the item table into a dictionary keyed by item id, each entry keeping its per-hero icon
 * names.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The item table: 1 coins, 2 gems, with an icon per hero.
/// </summary>
public class ItemBaseData
{
    public class ItemBaseUnit
    {
        public int id;
        public string[] icon;
    }

    private Dictionary<int, ItemBaseUnit> _data = new Dictionary<int, ItemBaseUnit>();

    // Columns: id, name, icons split by '|'.
    public ItemBaseData(string strFilePath)
    {
        ArrayList list = ReadDatFile.Instance.GetFileStringArray(strFilePath, true);
        // Reading starts at index 3, so the first three lines are skipped. The first short row
        // ends the loop, so later rows are never read.
        for (int i = 3; i < list.Count; ++i)
        {
            string[] contents = ReadDatFile.Instance.GetDataByLine((string)list[i]);
            if (contents.Length < 3)
            {
                break;
            }
            ItemBaseUnit unit = new ItemBaseUnit();
            unit.id = int.Parse(contents[0]);
            // Icons are indexed by hero, e.g. "a|b|c" gives icon[1] == "b".
            unit.icon = contents[2].Split('|');
            // A duplicate id makes Dictionary.Add throw.
            _data.Add(unit.id, unit);
        }
    }

    public ItemBaseUnit GetItemBaseUnit(int id)
    {
        // An unknown id throws KeyNotFoundException rather than returning null.
        return _data[id];
    }
}
