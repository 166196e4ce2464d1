/*
 * Holds the sign table rows, keyed by day id. Load reads the data file once through ReadDatFile,
 * skips three header lines, turns each line of at least seven columns into one item and stops at
 * the first shorter line. Every item is kept both in file order in listData and by m_id in _data,
 * which FindItem and AllData read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TableItemtbl_sign
{
    public int m_id;                  //天数
    public string m_name;             // 天数
    public int m_resulttype;          // 奖励类型
    public int m_count;               // 奖励数量
    public int m_totalresulttype;     // 累积签到奖励类型
    public int m_totalcount;          // 累积签到奖励数量
    public string m_icon;             //底图图片

    public TableItemtbl_sign()
    {

    }
    //单体拷贝构造函数
    public TableItemtbl_sign(TableItemtbl_sign inst)
    {
        // Copies all seven fields into a separate item.
        m_id = inst.m_id;
        m_name = inst.m_name;
        m_resulttype = inst.m_resulttype;
        m_count = inst.m_count;
        m_totalresulttype = inst.m_totalresulttype;
        m_totalcount = inst.m_totalcount;
        m_icon = inst.m_icon;
    }
}

public class Tabletbl_sign
{
    private const int offset = 3;                                                           //偏移量解决过滤头文件
    public bool isTableLoaded = false;                                                      //表加载判断
    private List<TableItemtbl_sign> listData = new List<TableItemtbl_sign>();                  //数据列表
    private Dictionary<int, TableItemtbl_sign> _data = new Dictionary<int, TableItemtbl_sign>();  //数据字典

    public Tabletbl_sign()
    {

    }

    public static Tabletbl_sign Instance()
    {
        return SingletonHolder<Tabletbl_sign>.Instance();
    }

    public List<TableItemtbl_sign> ListData()
    {
        // Returns the live list, not a copy, so changes made by a caller alter the table.
        return listData;
    }

    /// <summary>
    /// 根据进行查找相关表格数据
    /// </summary>
    ///<param name="key">天数</param>

    public TableItemtbl_sign FindItem(int key)
    { 
        if (_data.ContainsKey(key))
        {
            return _data[key];
        }
        // A day with no row gives null, so callers must check before use.
        return null;
    }
    public Dictionary<int, TableItemtbl_sign> AllData()
    {
        return _data;
    }

    public bool Load(string strXlsFilePath, bool key)
    {
        // Loading happens once: later calls return false without reading the file again.
        if (isTableLoaded)
            return false;

        ArrayList list = ReadDatFile.Instance.GetFileStringArray(strXlsFilePath, key);
   
        for (int i = offset; i < list.Count; ++i)
        {
            string[] contents = ReadDatFile.Instance.GetDataByLine((string)list[i]);
            // Any row shorter than seven columns ends the load, so valid rows after a blank line
            // are never read. The warning is logged only when the short row is not blank.
            if (contents.Length < 7)
            {
                if (contents.Length > 0 && !contents[0].Equals(""))
                    UnityEngine.Debug.LogWarning("columns not enough in " + strXlsFilePath);
                break;
            }

            TableItemtbl_sign item = new TableItemtbl_sign();
            try
            {
                // Columns 0 to 6 map in order to the seven fields, and columns 0, 2, 3, 4 and 5
                // must parse as integers.
                item.m_id = int.Parse(contents[0]);
                item.m_name = contents[1];
                item.m_resulttype = int.Parse(contents[2]);
                item.m_count = int.Parse(contents[3]);
                item.m_totalresulttype = int.Parse(contents[4]);
                item.m_totalcount = int.Parse(contents[5]);
                item.m_icon = contents[6];
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogWarning("contents[0] parse Failed in " + strXlsFilePath);
                UnityEngine.Debug.LogWarning(e);
                // A row that fails to parse is logged and skipped, and the rows after it still
                // load.
                continue;
            }

            // Dictionary.Add is outside the try block, so a repeated day id throws out of Load and
            // isTableLoaded stays false.
            _data.Add(item.m_id, item);
            listData.Add(item);
        }
        isTableLoaded = true;
        return true;
    }
}
