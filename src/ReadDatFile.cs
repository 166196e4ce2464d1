using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// Reads the tab-separated data tables line by line.
/// </summary>
public class ReadDatFile
{
    public static readonly ReadDatFile Instance = new ReadDatFile();

    // key true: the path is under StreamingAssets; false: the path is used as given.
    public ArrayList GetFileStringArray(string path, bool key)
    {
        if (key)
        {
            path = Path.Combine(Application.streamingAssetsPath, path);
        }
        return new ArrayList(File.ReadAllLines(path));
    }

    public string[] GetDataByLine(string line)
    {
        return line.Split('\t');
    }
}
