using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens each guide, one per TeachType_Guide, the first time it is checked.
/// </summary>
public class TeachManager : MonoBehaviour
{
    public static TeachManager Instance;
    public GameObject[] guides;
    private HashSet<TeachType_Guide> checkedGuides = new HashSet<TeachType_Guide>();

    void Awake()
    {
        Instance = this;
    }

    public void CheckShowGuideTeach(TeachType_Guide type)
    {
        if (checkedGuides.Add(type))
        {
            guides[(int)type].SetActive(true);
        }
    }
}
