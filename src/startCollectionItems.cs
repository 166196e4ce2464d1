/*
 * Pages through item bars, showing only the bar and light at the current page index and hiding the
 * arrow buttons at either end.
 */
using UnityEngine;

public class startCollectionItems : MonoBehaviour {
    public GameObject[] itemBars;
    public GameObject[] lights;

    public GameObject leftValidButton;
    public GameObject rightalidButton;

    private int currPageIndex = 0;

    /// <summary>
    /// Setting CurrIndex does not redraw; SetSate must run afterwards, as Start does.
    /// </summary>
    public int CurrIndex
    {
        set
        {
            currPageIndex = value;
        }
    }

    void Start()
    {
        SetSate();
    }

    public void OnLeftButtonClicked()
    {
        if (currPageIndex > 0)
        {
            currPageIndex--;
            SetSate();
        }
    }

    public void OnRightButtonClicked()
    {
        if (currPageIndex < (itemBars.Length-1))
        {
            currPageIndex++;
            SetSate();
        }
    }

    public void SetSate()
    {
        // lights is indexed with the same page index, so it needs at least as many entries as
        // itemBars.
        for (int i = 0; i < itemBars.Length; i++)
        {
            if (currPageIndex == i)
            {
                itemBars[i].SetActive(true);
                lights[i].SetActive(true);
            }
            else
            {
                itemBars[i].SetActive(false);
                lights[i].SetActive(false);
            }
        }

        // With one page both arrows stay hidden. On the last of several pages only the left arrow
        // shows.
        if (currPageIndex == 0)
        {
            leftValidButton.SetActive(false);
            rightalidButton.SetActive(itemBars.Length > 1);
        }
        else if (currPageIndex == (itemBars.Length-1))
        {
            rightalidButton.SetActive(false);
            leftValidButton.SetActive(true);
        }
        else
        {
            leftValidButton.SetActive(true);
            rightalidButton.SetActive(true);
        }
    }
}
