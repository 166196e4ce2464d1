/*
 * Shows an integer, centred, as NGUI digits on this object.
 */
using UnityEngine;

public class number : MonoBehaviour
{
    public void setNumber(int num)
    {
        CommonMethods.DspNumNGUI(num, transform, false, NumAlignType.Center, 18);
    }
}
