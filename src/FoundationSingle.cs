using UnityEngine;

/// <summary>
/// One row of the growth fund panel; its claim button raises BuyEvent.
/// </summary>
public class FoundationSingle : MonoBehaviour
{
    public TableItemtbl_fundation _data;
    public int needlevel;
    public bool cantake;
    public int foundationindex;

    public GameObject btn_get;          //children "label", "label1" (claimed) and "label11" (level not reached)
    public UILabel levelLabel;
    public UILabel countLabel;
    public UISprite icon;

    public delegate void BuyHandler(FoundationSingle single);
    public event BuyHandler BuyEvent;

    public void setFundatonData(TableItemtbl_fundation data)
    {
        _data = data;
        // m_name holds the required level as text; a value that is not an integer throws.
        needlevel = int.Parse(data.m_name);
        levelLabel.text = data.m_name;
        countLabel.text = data.m_count.ToString();
        icon.spriteName = data.m_icon;
    }

    public void OnGetBtnClicked()
    {
        // With no subscriber a click does nothing.
        if (BuyEvent != null)
        {
            BuyEvent(this);
        }
    }
}
