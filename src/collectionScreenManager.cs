/*
 * Forwards suit loading and adding to CollectionSuitManager and monster icon visibility to
 * CollectionMonsterManager. InitData initialises both.
 */
using UnityEngine;

public class collectionScreenManager : MonoBehaviour {
    public CollectionSuitManager collectionSuitManager;
    public CollectionMonsterManager collectionMonsterManager;

    /// <summary>
    /// Each time the screen is disabled, the guide step Suit_getSkill is checked through
    /// TeachManager.
    /// </summary>
    void OnDisable() {
	    TeachManager.Instance.CheckShowGuideTeach(TeachType_Guide.Suit_getSkill);
	}

    public void AddItem(SuitBaseData.SuitUnit unit)
    {
        collectionSuitManager.AddSuit(unit);
    }

    public void LoadSuit(SuitBaseData.SuitUnit unit, int count)
    {
        collectionSuitManager.LoadSuit(unit, count);
    }

    public void InitData()
    {
        collectionSuitManager.InitSuits();
        collectionMonsterManager.InitMonsters();
    }

    //暂时只关联monster heor icon是否显示
    public void SetUImonsterVisiable(MonsterType type, bool bVisiable)
    {
        collectionMonsterManager.SetMonsterVisiable(type, bVisiable);
    }
}
