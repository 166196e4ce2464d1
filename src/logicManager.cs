/*
 * A singleton, set in Awake, whose gift for a player with no coins adds 300 coins and refreshes
 * the main scene's coin display.
 */
using UnityEngine;

public class logicManager : MonoBehaviour
{
    public static logicManager Instance;

    public enum coinDestroyAreaType { map, main, twoFlanks }

    void Awake()
    {
        Instance = this;
    }

    public void Gift4FirstNoCoin()
    {
        gameManager.Instance._dataManager.UpdateCoinNum(300);
        UIManagerForMainScene.Instance.updateCoinsNumShow(true);
    }
}
