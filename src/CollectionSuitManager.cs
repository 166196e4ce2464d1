using UnityEngine;

/// <summary>
/// The suit counts of the collection screen, each on its label, one label per suit id.
/// </summary>
public class CollectionSuitManager : MonoBehaviour
{
    public UILabel[] suitLabels;

    public void InitSuits()
    {
        foreach (UILabel label in suitLabels)
        {
            label.text = "0";
        }
    }

    public void AddSuit(SuitBaseData.SuitUnit unit)
    {
        LoadSuit(unit, int.Parse(suitLabels[unit.id].text) + 1);
    }

    public void LoadSuit(SuitBaseData.SuitUnit unit, int count)
    {
        suitLabels[unit.id].text = count.ToString();
    }
}
