using UnityEngine;

/// <summary>
/// The interface manager of the other scenes; here only its shops.
/// </summary>
public class UIManager : MonoBehaviour
{
    public static UIManager Instance;

    public GameObject gemShop;
    public GameObject coinShop;

    void Awake()
    {
        Instance = this;
    }

    public void OnAddGemButtonClicked()
    {
        gemShop.SetActive(true);
    }

    public void OnAddCoinButtonClicked()
    {
        coinShop.SetActive(true);
    }
}
