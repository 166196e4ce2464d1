/*
 * Holds the state the main scene shares: the player's data taken from SaveDataManager, the base
 * tables, the current hero and a pause flag. It also settles coins that reach a destroy area,
 * paying only for the main area, and loads the current hero's stage.
 */
using UnityEngine;

public class gameManager : MonoBehaviour
{
    public const string fundationTable = "tbl_fundation.txt";
    public static gameManager Instance;

    public DataManager _dataManager;
    public BaseDataManager _bdm;
    public int _hero = 0;                   //0 to 2, the current stage's hero (Words.stageDes)
    public bool paused = false;

    void Awake()
    {
        Instance = this;
        // This is the same DataManager object SaveDataManager holds, and its Awake must already
        // have run.
        _dataManager = SaveDataManager.Instance._dataManager;
        _bdm = new BaseDataManager();
        Tabletbl_fundation.Instance().Load(fundationTable, true);
        Tabletbl_sign.Instance().Load("tbl_sign.txt", true);
    }

    public void Pause()
    {
        paused = true;
    }

    public void SwitchScene()
    {
        // Hero 0 loads "stage2" and hero 2 loads "stage4".
        Application.LoadLevel("stage" + (_hero + 2));
    }

    // A coin in the main area is won; the flanks and the map lose it.
    public void coinCollect(GameObject item, logicManager.coinDestroyAreaType area)
    {
        if (area == logicManager.coinDestroyAreaType.main)
        {
            // Only the main area pays, one coin per item. Every area destroys the item.
            _dataManager.UpdateCoinNum(1);
            UIManagerForMainScene.Instance.updateCoinsNumShow(true);
        }
        Destroy(item);
    }
}
