/*
 * Helpers for the save path and for drawing an integer as a row of digit sprites, one reusable
 * child per digit.
 */
using UnityEngine;

public class CommonMethods
{
    public static string GetRootPath()
    {
        return Application.persistentDataPath;
    }

    /// <summary>
    /// Shows num under parent as one sprite per digit, width apart; children left from a longer
    /// number are hidden. The flag is not used.
    /// </summary>
    public static void DspNumNGUI(int num, Transform parent, bool flag, NumAlignType align, int width)
    {
        string digits = num.ToString();
        float start = 0;
        if (align == NumAlignType.Center)
        {
            // For example, 123 with width 20: Center starts at -20 (digits at -20, 0, 20), Right
            // starts at -40 so the last digit sits at 0, and Left puts the first digit at 0.
            start = -(digits.Length - 1) * width / 2f;
        }
        else if (align == NumAlignType.Right)
        {
            start = -(digits.Length - 1) * width;
        }

        for (int i = 0; i < digits.Length; i++)
        {
            GameObject go;
            // Existing children are reused in order. Only missing ones are created, each with a
            // UISprite.
            if (i < parent.childCount)
            {
                go = parent.GetChild(i).gameObject;
            }
            else
            {
                go = new GameObject("");
                go.AddComponent<UISprite>();
                go.transform.SetParent(parent);
            }
            go.SetActive(true);
            // The digit character names both the object and its sprite, so 7 shows sprite "7", and
            // a minus sign becomes the sprite "-".
            go.name = digits[i].ToString();
            go.GetComponent<UISprite>().spriteName = go.name;
            go.transform.localPosition = new Vector3(start + i * width, 0, 0);
        }
        // Children beyond the digit count are hidden, not destroyed, so a shorter number can be
        // drawn on the same parent.
        for (int i = digits.Length; i < parent.childCount; i++)
        {
            parent.GetChild(i).gameObject.SetActive(false);
        }
    }
}
