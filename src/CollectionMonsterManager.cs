using UnityEngine;

/// <summary>
/// The monster icons of the collection screen, one per MonsterType.
/// </summary>
public class CollectionMonsterManager : MonoBehaviour
{
    public GameObject[] monsters;

    public void InitMonsters()
    {
        foreach (GameObject monster in monsters)
        {
            monster.SetActive(false);
        }
    }

    public void SetMonsterVisiable(MonsterType type, bool bVisiable)
    {
        monsters[(int)type].SetActive(bVisiable);
    }
}
