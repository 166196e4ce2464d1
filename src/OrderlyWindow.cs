using UnityEngine;

/// <summary>
/// A window shown in turn through UIManagerForMainScene; closing it shows the next.
/// </summary>
public abstract class OrderlyWindow : MonoBehaviour
{
    public abstract void Process();

    void OnDisable()
    {
        UIManagerForMainScene.Instance.RemoveOrderlyWindow(this);
    }
}
