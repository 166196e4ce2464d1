/*
 * Shows one of three icons chosen by count, hiding all icons first.
 */
using UnityEngine;

public class numIcon : MonoBehaviour {
    public GameObject[] icons;
    int itemCount = 0;
    public int minIcon_CountLimit = 100;
    public int middleIcon_CountLimit = 200;

    public void UpdateIcon(int count)
    {
        itemCount = count;

        HideAllIcon();
        // Both limits are inclusive: with limits 100 and 200, a count of 150 shows icons[1] and a
        // count of 201 shows icons[2].
        if (itemCount <= minIcon_CountLimit)
        {
            icons[0].SetActive(true);
        }
        else if (itemCount <= middleIcon_CountLimit)
        {
            icons[1].SetActive(true);
        }
        else
        {
            icons[2].SetActive(true);
        }
    }

    void HideAllIcon()
    {
        foreach (GameObject g in icons)
        {
            g.SetActive(false);
        }
    }
}
