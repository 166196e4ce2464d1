/// <summary>
/// Where DspNumNGUI anchors the digit row: first digit, centre, or last digit at zero.
/// </summary>
public enum NumAlignType
{
    Left,
    Center,
    Right
}
