using UnityEngine;

public class GrayUIController
{
    public static readonly GrayUIController Instance = new GrayUIController();

    // The sprite turns gray or white; its Collider, if any, takes clicks as bClick says.
    public void ChangeUISpriteToGray(UISprite sprite, bool bGray, bool bClick)
    {
        sprite.color = bGray ? Color.gray : Color.white;
        Collider collider = sprite.GetComponent<Collider>();
        if (collider != null)
        {
            collider.enabled = bClick;
        }
    }
}
