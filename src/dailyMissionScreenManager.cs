/*
 * Runs the three daily missions: it picks or restores them, measures progress from the data
 * manager's daily counters, and advances when one is done. InitData either loads the saved mission
 * IDs, levels and current index, or rolls new missions through ResetData. CheckDailyMission is
 * called with a mission type. When that type matches the current mission, setMissionData refreshes
 * the panel and reports completion, which queues the reward, moves the saved index, and then
 * either loads the next mission or switches to the finished state. bMissionCompleted stops all
 * further checks.
 */
using UnityEngine;
using System.Collections.Generic;
public class dailyMissionScreenManager : MonoBehaviour
{
    /// <summary>
    /// Also the required length of the saved ID string, one character per mission.
    /// </summary>
    private const int conDailyMissionCount = 3;
    public UILabel missionInfo;
    public Transform currentNum;
    public Transform totalNum;
    //每日任务的索引值和总数的 binding
    public Transform currMissionIdxNum;
    public Transform totalMissionNum;

    public UISprite rewardIcon;
    public number rewardNum;
    public UISprite rewardIcon2;
    public number rewardNum2;
    public UISlider progressBar;
    public Reward reward;

    public GameObject[] unFinishedWidgets;
    public GameObject[] finishedWidgets;

    public DailyMissionBaseData.DailyMissionUnit currMission;
    public bool bMissionCompleted = false;

    public List<DailyMissionBaseData.DailyMissionUnit> dailyMissionList = new List<DailyMissionBaseData.DailyMissionUnit>();
    void OnEnable() {
        BuriedPoint.CollectDailyMissonClickPoint();
    }
    //任务完成后，未完成任务数量呢？
    public int UnFinishedMissionNum()
    {
        // Example: saved index 1 gives 2 left, and index 4 gives -1, which is clamped to 0.
        int num = conDailyMissionCount - gameManager.Instance._dataManager.dailyMissionCurrIdx;
        if (num < 0)
        {
            num = 0;
        }
        return num;
    }

    public void InitData(bool bNewDay)
    {
        // On a new day LoadData is skipped and fresh missions are always rolled. Otherwise saved
        // data is used, with a fallback to new missions when it can't be read.
        if (bNewDay || LoadData() == false)
        {
            ResetData();
        }
    }

    private void ResetData()
    {
        // The first mission picked becomes current, and the saved index is reset to 0 below.
        dailyMissionList = gameManager.Instance._bdm._dailyMissionBaseData.getRandomMissions(conDailyMissionCount);
        currMission = dailyMissionList[0];

        //存储到DataManager
        string dailyMissionIDs = string.Empty;//用来存储任务ID
        string dailyMissionNeedNum = string.Empty;
        for (int i = 0; i < dailyMissionList.Count; i++)
        {
            // IDs are joined without separators, so three one-digit IDs give a three-character
            // string that LoadData reads back one character at a time.
            dailyMissionIDs += dailyMissionList[i].id;
            // Levels are joined the same way and read back by position in LoadData, so each level
            // has to be one digit.
            dailyMissionNeedNum += dailyMissionList[i].level;
        }

        gameManager.Instance._dataManager.dailyMissionIDs = dailyMissionIDs;
        gameManager.Instance._dataManager.dailyMissionNeedNum = dailyMissionNeedNum;
        gameManager.Instance._dataManager.dailyMissionCurrIdx = 0;

        setMissionData();
        UIManagerForMainScene.Instance.UpdateDailyMissionData();
    }

    private bool LoadData()
    {
        string dailyMissionIDs = gameManager.Instance._dataManager.dailyMissionIDs;
        // A saved string of any other length, including an empty one, counts as missing data.
        if (dailyMissionIDs.Length != conDailyMissionCount)
        {
            Debug.LogWarning("dailyMissionScreenManager:: LoadData Failed !");
            return false;
        }

        for (int i = 0; i < dailyMissionIDs.Length; i++)
        {
            int id = int.Parse(dailyMissionIDs[i].ToString());
            DailyMissionBaseData.DailyMissionUnit mission = gameManager.Instance._bdm._dailyMissionBaseData.GetDailyMissionUnit(id);
            if (mission == null)
            {
                Debug.LogWarning("dailyMissionScreenManager:: GetDailyMissionUnit Failed !  id=" + id);
                return false;
            }

            // The saved level replaces the unit's level, so target and reward lookups use the
            // day's level.
            mission.level = int.Parse(gameManager.Instance._dataManager.dailyMissionNeedNum[i].ToString());

            dailyMissionList.Add(mission);
        }

        //检查索引
        int missionIndx = gameManager.Instance._dataManager.dailyMissionCurrIdx;
        // An index at or past the end means all of today's missions were already finished.
        if (missionIndx >= dailyMissionList.Count)
        {
            MissionCompleted();
            return true;
        }
        currMission = dailyMissionList[missionIndx];
        // The check of the current mission runs one second later through Invoke by method name, so
        // renaming CheckCurrDailyMission would silently stop it.
        UIManagerForMainScene.Instance.dailyMissionIcon.GetComponent<TweenPosition>().enabled = true;
        Invoke("CheckCurrDailyMission", 1f);
        return true;
    }

    public void CheckCurrDailyMission()
    {
        CheckDailyMission(currMission.type);
    }

    //提交每日任务类型,
    // 检查当前任务，是否完成
    public void CheckDailyMission(DailyMissionBaseData.DailyMissionType type)
    {
        if (bMissionCompleted)
        {
            return;
        }

        // Counters from other mission types are ignored; only the current mission's type triggers
        // a refresh.
        if (currMission.type != type)
        {
            return;
        }
        bool bCompleted = setMissionData();
        UIManagerForMainScene.Instance.UpdateDailyMissionData();

        // On completion the reward is handed over first, then the saved index moves on. Once the
        // index reaches the list length, the finished state is shown instead of a next mission.
        if (bCompleted)//把完成的任务，放入奖励
        {
            //放入奖励
            UIManagerForMainScene.Instance.DailyMissionReward(currMission);

            //加载一下个任务
            gameManager.Instance._dataManager.dailyMissionCurrIdx += 1;

            //是否已经完成了全部任务
            int missionCurrIdx = gameManager.Instance._dataManager.dailyMissionCurrIdx;
            if (missionCurrIdx >= dailyMissionList.Count)
            {                
                MissionCompleted();
            }
            else
            {
                currMission = dailyMissionList[missionCurrIdx];
                // Called before setMissionData, so the next mission's progress is read after this
                // call.
                gameManager.Instance._dataManager.ClearDailyData_mission();
                setMissionData();
                UIManagerForMainScene.Instance.UpdateDailyMissionData();
            }
            UIManagerForMainScene.Instance.UpdateUnFinishedMissionShow();

            ShowDailyMission();//显示下一任务。
        }
    }

    private void MissionCompleted()
    {
        bMissionCompleted = true;
        foreach (GameObject g in unFinishedWidgets)
        {
            g.SetActive(false);
        }
        foreach (GameObject go in finishedWidgets)
        {
            go.SetActive(true);
        }

        UIManagerForMainScene.Instance._missionProgressShow.gameObject.SetActive(false);
        UIManagerForMainScene.Instance.numDailyMissions.transform.parent.gameObject.SetActive(false);
        UIManagerForMainScene.Instance.dailyMissionIcon.GetComponent<TweenPosition>().enabled = false;
    }

    /// <summary>
    /// Reads the counter for the mission's type, looks up the target by hero and level, and returns
    /// true when the counter reaches it. The shown count is capped at the target: a counter of 7
    /// with a target of 5 shows 5/5, progress 1, and returns true.
    /// </summary>
    private bool setMissionData()
    {
        bool bReturn = false;

        int currNum = CollectionData(currMission.type);
        int finishNum = currMission.num[gameManager.Instance._hero][currMission.level];
        if (currNum >= finishNum)
        {
            currNum = finishNum;
            bReturn = true;

            //埋点
            BuriedPoint.CollectDailyMissonPoint(currMission.id);
        }

        CommonMethods.DspNumNGUI(currNum, currentNum, false, NumAlignType.Right, 18);
        CommonMethods.DspNumNGUI(finishNum, totalNum, false, NumAlignType.Left, 18);
        // questdes holds two text pieces placed around the target number.
        missionInfo.text = currMission.questdes[0] + finishNum + currMission.questdes[1];

        rewardNum.setNumber(currMission.rewardnum[gameManager.Instance._hero][currMission.level]);
        rewardIcon.spriteName = gameManager.Instance._bdm._itemBaseData.GetItemBaseUnit(currMission.rewardid).icon[gameManager.Instance._hero];

        float progress = 0f;
        // A zero target leaves progress at 0 instead of dividing by zero.
        if (finishNum != 0)
        {
            progress = (currNum / (float)finishNum);
        }
        progressBar.value = progress;

        //任务的索引跟总数  bingding
        int missionIndex = gameManager.Instance._dataManager.dailyMissionCurrIdx;
        // Shown one-based: saved index 0 displays as mission 1 of 3.
        CommonMethods.DspNumNGUI((missionIndex + 1), currMissionIdxNum, false, NumAlignType.Center, 18);
        CommonMethods.DspNumNGUI(conDailyMissionCount, totalMissionNum, false, NumAlignType.Center, 18);

        return bReturn;
    }

    public void MissionComplete()
    {
        missionInfo.text = Words.FinishDailyMission;
    }

    //数据统计
    public int CollectionData(DailyMissionBaseData.DailyMissionType type)
    {
        // Maps a mission type to its daily counter; a type not listed returns 0.
        int num = 0;
        switch (type)
        {
            case DailyMissionBaseData.DailyMissionType.COIN:
                num = gameManager.Instance._dataManager.dailyGetCoins;
                break;
            case DailyMissionBaseData.DailyMissionType.FRUITMACHINE:
                num = gameManager.Instance._dataManager.dailyLabaNum;
                break;
            case DailyMissionBaseData.DailyMissionType.GEM:
                num = gameManager.Instance._dataManager.dailyGetGems;
                break;
            case DailyMissionBaseData.DailyMissionType.LEVEL:
                num = gameManager.Instance._dataManager.dailyLevelUp;
                break;
            case DailyMissionBaseData.DailyMissionType.EGG:
                num = gameManager.Instance._dataManager.dailyGetEggs;
                break;
            case DailyMissionBaseData.DailyMissionType.MONSTER:
                num = gameManager.Instance._dataManager.dailyKillMonsterNum;
                break;
            case DailyMissionBaseData.DailyMissionType.BAOXIANG:
                num = gameManager.Instance._dataManager.dailyGetBaoXiangNum;
                break;
            case DailyMissionBaseData.DailyMissionType.COMBO:
                num = gameManager.Instance._dataManager.dailyGetComboNum;
                break;
            case DailyMissionBaseData.DailyMissionType.OPEN_BAOXIANG:
                num = gameManager.Instance._dataManager.dailyOpenBaoXiangNum;
                break;
        }
        return num;
    }

    /// <summary>
    /// Opening waits behind any pending orderly window, in the same way Tooltip queues its actions.
    /// </summary>
    public void ShowDailyMission()
    {
        if (UIManagerForMainScene.Instance.HasOrderlyWindowToShow())
        {
            UIManagerForMainScene.Instance.AddAfterWndAction(_Show);
        }
        else
        {
            _Show();
        }
    }

    private void _Show()
    {
        gameObject.SetActive(true);
    }
}
