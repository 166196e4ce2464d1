// Stand-in for the NGUI widgets the scripts use: labels, sprites, sliders, grids and tweens.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour
{
    public string spriteName = "";
    public Color color = Color.white;
}

public class UISlider : MonoBehaviour
{
    public float value;
}

public class UIGrid : MonoBehaviour
{
    public void AddChild(Transform t)
    {
        t.SetParent(transform);
    }

    public List<Transform> GetChildList()
    {
        return new List<Transform>(transform.children);
    }

    public Transform GetChild(int index)
    {
        return transform.GetChild(index);
    }
}

public class UITweener : MonoBehaviour
{
    /// <summary>
    /// ResetToBeginning does nothing here, unlike NGUI, where it returns the tween to its starting
    /// state.
    /// </summary>
    public void ResetToBeginning()
    {
    }

    public void PlayForward()
    {
        enabled = true;
    }
}

public class TweenScale : UITweener
{
}

public class TweenPosition : UITweener
{
}
