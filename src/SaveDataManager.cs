using UnityEngine;

/// <summary>
/// Holds the player's data; no save is kept between runs, so it is a new player's.
/// </summary>
public class SaveDataManager : MonoBehaviour
{
    public static SaveDataManager Instance;
    public DataManager _dataManager;

    void Awake()
    {
        Instance = this;
        // A new player's fund string has a slot per fund row.
        Tabletbl_fundation.Instance().Load(gameManager.fundationTable, true);
        _dataManager = new DataManager();
    }
}
