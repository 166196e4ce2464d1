/*
 * Drives the main scene's interface: it keeps the coin and gem labels in step with DataManager,
 * pays out rewards, and mirrors daily mission progress on the mission icon. Both balance refreshes
 * go through ShowNum, which also schedules a check of the current daily mission for the next frame
 * while one is open. Orderly windows form a queue in which only the head is processed. A window's
 * OnDisable removes it and processes the next one, and actions added with AddAfterWndAction run
 * once the queue is empty. Start needs dailyMission and foundation assigned and gameManager
 * already awake.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIManagerForMainScene : MonoBehaviour
{
    /// <summary>
    /// Set in Awake. OrderlyWindow's OnDisable and gameManager's coinCollect reach this class
    /// through it.
    /// </summary>
    public static UIManagerForMainScene Instance;

    public UILabel coinNum;
    public UILabel gemNum;
    public GameObject gemShop;
    public GameObject coinShop;
    public RewardMulti rewardMulti;
    public dailyMissionScreenManager dailyMission;
    public GameObject dailyMissionIcon;
    public UISlider _missionProgressShow;
    public UILabel numDailyMissions;
    public foundationControl foundation;
    public Vote vote;

    /// <summary>
    /// Index 0 is the window being shown; the rest wait their turn.
    /// </summary>
    private List<OrderlyWindow> orderlyWindows = new List<OrderlyWindow>();
    /// <summary>
    /// These actions are held until no orderly window is queued.
    /// </summary>
    private List<Action> afterWndActions = new List<Action>();

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // No day is kept between runs; the checks below need today's mission.
        dailyMission.InitData(false);
        updateCoinsNumShow(false);
        updateGemNumShow(false);
        UpdateUnFinishedMissionShow();
        // Fund purchases refresh the balances with the tween. The first refreshes just above it
        // run without one, so the labels do not pulse on load.
        foundation.UpdateUIGem += () => updateGemNumShow(true);
        foundation.UpdateUICoin += () => updateCoinsNumShow(true);

        DataManager data = gameManager.Instance._dataManager;
        // A new player has all three counters at 0, so the vote window is queued. With the queue
        // empty it is processed at once.
        if (data.pinglunFinished == 0 && data.pinglunRefused == 0 && data.dailyPinglunFinished == 0)
        {
            AddOrderlyWindow(vote);
        }
    }

    public void updateCoinsNumShow(bool bTween)
    {
        ShowNum(coinNum, gameManager.Instance._dataManager.coins, bTween);
    }

    public void updateGemNumShow(bool bTween)
    {
        ShowNum(gemNum, gameManager.Instance._dataManager.gems, bTween);
    }

    private void ShowNum(UILabel label, int num, bool bTween)
    {
        label.text = num.ToString();
        if (bTween)
        {
            TweenScale ts = label.GetComponent<TweenScale>();
            // Resetting first restarts the pulse from its start even when a previous one is still
            // playing.
            ts.ResetToBeginning();
            ts.PlayForward();
        }
        // At the next frame: a mission's own reward comes through here before its index moves on.
        // Once all are done there is no current mission to check (LoadData checks only then too).
        if (!dailyMission.bMissionCompleted)
        {
            dailyMission.Invoke("CheckCurrDailyMission", 0f);
        }
    }

    public void ShowGemShop()
    {
        gemShop.SetActive(true);
    }

    public void ShowCoinShop()
    {
        coinShop.SetActive(true);
    }

    /// <summary>
    /// Type 1 adds coins and type 2 adds gems; any other type changes no balance but still opens
    /// the window. Each entry refreshes its label, so each schedules its own mission check. For
    /// example, 50 coins raise both coins and dailyGetCoins by 50.
    /// </summary>
    public RewardMulti MultiReward(List<RewardInfo> rewards, bool bFlag1, bool bFlag2)
    {
        DataManager data = gameManager.Instance._dataManager;
        foreach (RewardInfo info in rewards)
        {
            if (info.type == 1)
            {
                data.UpdateCoinNum(info.count);
                updateCoinsNumShow(true);
            }
            else if (info.type == 2)
            {
                data.UpdateGemsNum(info.count);
                updateGemNumShow(true);
            }
        }
        rewardMulti.gameObject.SetActive(true);
        return rewardMulti;
    }

    public void DailyMissionReward(DailyMissionBaseData.DailyMissionUnit unit)
    {
        RewardInfo info = new RewardInfo();
        info.type = unit.rewardid;
        // The count is picked by the current hero, then by the level getRandomMissions chose, e.g.
        // hero 1 at level 2 reads rewardnum[1][2].
        info.count = unit.rewardnum[gameManager.Instance._hero][unit.level];
        MultiReward(new List<RewardInfo> { info }, false, true);
    }

    public void UpdateDailyMissionData()
    {
        _missionProgressShow.value = dailyMission.progressBar.value;
    }

    public void UpdateUnFinishedMissionShow()
    {
        numDailyMissions.text = dailyMission.UnFinishedMissionNum().ToString();
    }

    public void AddOrderlyWindow(OrderlyWindow wnd)
    {
        orderlyWindows.Add(wnd);
        // Only a window added to an empty queue is processed straight away; later ones wait for
        // RemoveOrderlyWindow.
        if (orderlyWindows.Count == 1)
        {
            wnd.Process();
        }
    }

    // A closed window leaves the queue, the next is shown, and the deferred actions are checked.
    public void RemoveOrderlyWindow(OrderlyWindow wnd)
    {
        orderlyWindows.Remove(wnd);
        if (orderlyWindows.Count > 0)
        {
            orderlyWindows[0].Process();
        }
        // The deferred actions run only when this removal left the queue empty.
        CheckAfterWndAction();
    }

    public bool HasOrderlyWindowToShow()
    {
        return orderlyWindows.Count > 0;
    }

    public void AddAfterWndAction(Action action)
    {
        afterWndActions.Add(action);
    }

    public void CheckAfterWndAction()
    {
        if (HasOrderlyWindowToShow())
        {
            return;
        }
        // The list is swapped out before running, so an action that adds another one puts it in
        // the new list for a later check instead of changing the list being looped over.
        List<Action> actions = afterWndActions;
        afterWndActions = new List<Action>();
        foreach (Action action in actions)
        {
            action();
        }
    }
}
