/*
 * Holds the fundation table rows. They are loaded once from a data file through ReadDatFile into
 * both a list in file order and a dictionary keyed by m_id. Load skips three header lines, turns
 * each later line of at least five columns into one item, and stops at the first shorter line.
 * ListData, FindItem and AllData then return the loaded rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TableItemtbl_fundation
{
    public int m_id;                //编号
    public string m_name;           //领取等级数
    public int m_resulttype;        //奖励类型
    public int m_count;             //奖励数量
    public string m_icon;           //底图图片

    public TableItemtbl_fundation()
    {

    }
    /// <summary>
    /// Copies the five fields one by one into a separate item.
    /// </summary>
    public TableItemtbl_fundation(TableItemtbl_fundation inst)
    {
        m_id = inst.m_id;
        m_name = inst.m_name;
        m_resulttype = inst.m_resulttype;
        m_count = inst.m_count;
        m_icon = inst.m_icon;
    }
}

public class Tabletbl_fundation
{
    private const int offset = 3;                                                           //偏移量解决过滤头文件
    public bool isTableLoaded = false;                                                      //表加载判断
    private List<TableItemtbl_fundation> listData = new List<TableItemtbl_fundation>();                  //数据列表
    private Dictionary<int, TableItemtbl_fundation> _data = new Dictionary<int, TableItemtbl_fundation>();  //数据字典

    public Tabletbl_fundation()
    {

    }

    public static Tabletbl_fundation Instance()
    {
        return SingletonHolder<Tabletbl_fundation>.Instance();
    }
           
    public List<TableItemtbl_fundation> ListData()
    {
        // Returns the live list, not a copy, so changes made by a caller alter the table.
        return listData;
    }

    /// <summary>
    /// 根据进行查找相关表格数据
    /// </summary>
    ///<param name="key">ID</param>

    public TableItemtbl_fundation FindItem(int key)
    {
        if (_data.ContainsKey(key))
        {
            return _data[key];
        }
        // An unknown id gives null, so callers must check before use.
        return null;
    }

    public Dictionary<int, TableItemtbl_fundation> AllData()
    {
        return _data;
    }

    public bool Load(string strXlsFilePath, bool key)
    {
        // A second call returns false and leaves the loaded data as it is. true means this call
        // did the loading.
        if (isTableLoaded)
            return false;

        ArrayList list = ReadDatFile.Instance.GetFileStringArray(strXlsFilePath, key);
       
        for (int i = offset; i < list.Count; ++i)
        {
            string[] contents = ReadDatFile.Instance.GetDataByLine((string)list[i]);
            // Any row shorter than five columns ends the load, so valid rows after a blank line
            // are never read. The warning is logged only when the short row is not blank.
            if (contents.Length < 5)
            {
                if (contents.Length > 0 && !contents[0].Equals(""))
                    UnityEngine.Debug.LogWarning("columns not enough in " + strXlsFilePath);
                break;
            }

            TableItemtbl_fundation item = new TableItemtbl_fundation();

            try
            {
                item.m_id = int.Parse(contents[0]);
                item.m_name = contents[1];
                item.m_resulttype = int.Parse(contents[2]);
                item.m_count = int.Parse(contents[3]);
                item.m_icon = contents[4];
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogWarning("contents[0] parse Failed in " + strXlsFilePath);
                UnityEngine.Debug.LogWarning(e);
                // A row whose numbers fail to parse is logged and skipped, and the rows after it
                // still load.
                continue;
            }

            // Dictionary.Add is outside the try block, so a duplicate m_id throws out of Load with
            // isTableLoaded still false.
            _data.Add(item.m_id, item);
            listData.Add(item);
        }
        isTableLoaded = true;
        return true;
    }
}
