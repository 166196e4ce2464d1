using UnityEngine;

/// <summary>
/// The light notice of Tooltip: shows its text, and a moment later the Tooltip hides.
/// </summary>
public class EasyTip : MonoBehaviour
{
    public UILabel label;

    public void SetText(string text)
    {
        gameObject.SetActive(true);
        label.text = text;
        Invoke("Hide", 1f);
    }

    void Hide()
    {
        gameObject.SetActive(false);
        Tooltip.Instance.gameObject.SetActive(false);
    }
}
