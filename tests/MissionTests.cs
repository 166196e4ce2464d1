/*
 * Checks the daily mission screen. Three missions are rolled, or restored from saved ids, and the
 * current one is shown with its target, progress and reward. Completing a mission pays its reward
 * and moves to the next index, and after the third the finished state shows. The save keeps one
 * digit per mission id in dailyMissionIDs, one level digit each in dailyMissionNeedNum, and the
 * current position in dailyMissionCurrIdx.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : SceneTest
{
    dailyMissionScreenManager Screen { get { return Main.dailyMission; } }

    // Starts the scene with saved missions: 1 COIN (3 coins for 2 gems), 3 GEM (2 gems for 50 coins),
    // 2 FRUITMACHINE (3 plays for 50 coins), all at level 0.
    void StartWith(string ids, int index)
    {
        scene.root.SetActive(true);
        Data.dailyMissionIDs = ids;
        Data.dailyMissionNeedNum = "000";
        Data.dailyMissionCurrIdx = index;
        // The saved fields are set after activation has run Awake and before this frame runs the
        // pending Start calls, which then read them.
        MonoBehaviour.RunFrame(0);
    }

    [Fact]
    public void TheScreenShowsTheFirstOfThreeRolledMissions()
    {
        Start();
        DailyMissionBaseData.DailyMissionUnit mission = Screen.currMission;
        Assert.Equal(string.Concat(Screen.dailyMissionList.Select(m => m.id)), Data.dailyMissionIDs);
        Assert.Equal(string.Concat(Screen.dailyMissionList.Select(m => m.level)), Data.dailyMissionNeedNum);
        Assert.Same(Screen.dailyMissionList[0], mission);
        // The target is the mission's num entry at its level, and missionInfo places it between
        // the two questdes parts.
        int target = mission.num[0][mission.level];
        Assert.Equal(mission.questdes[0] + target + mission.questdes[1], Screen.missionInfo.text);
        Assert.Equal(("0", target.ToString()), (Digits(Screen.currentNum), Digits(Screen.totalNum)));
        Assert.Equal(mission.rewardnum[0][mission.level].ToString(), Digits(Screen.rewardNum.transform));
        // Reward id 1 shows the coin icon; any other id shows the gem icon.
        Assert.Equal(mission.rewardid == 1 ? "coin_0" : "gem_0", Screen.rewardIcon.spriteName);
        // Position 1 of 3, an empty progress slider, and 3 missions left on the main screen.
        Assert.Equal(("1", "3"), (Digits(Screen.currMissionIdxNum), Digits(Screen.totalMissionNum)));
        Assert.Equal(0f, Main._missionProgressShow.value);
        Assert.Equal("3", Main.numDailyMissions.text);
    }

    [Fact]
    public void CollectingCompletesTheMissionOnceAndMovesOn()
    {
        StartWith("132", 0);
        // Two coins already counted plus this hit make 3, which completes the COIN mission. It
        // pays 2 gems, moves the index to 1 and drops the main counter to 2. The GEM mission still
        // starts at 0 gems despite the 2 just paid.
        Data.dailyGetCoins = 2;
        scene.Execute("MainArea OnCollisionEnter Coin1");
        Assert.Equal((2, "2"), (Data.gems, Main.gemNum.text));
        Assert.Equal(1, Data.dailyMissionCurrIdx);
        Assert.Equal(0, Data.dailyGetGems);
        Assert.Equal("2", Main.numDailyMissions.text);
        Assert.False(Screen.gameObject.activeSelf);

        // The rate-us window's 20 gems finish the GEM mission, and the screen shows once it is gone.
        Main.vote.OnAcceptBtnClicked();
        MonoBehaviour.RunFrame(0);
        // The 20 gems meet the GEM mission's 2, and its 50-coin reward gives 100 + 1 + 50 = 151
        // coins, moving the index to 2.
        Assert.Equal((151, 2), (Data.coins, Data.dailyMissionCurrIdx));
        Assert.True(Screen.gameObject.activeSelf);
    }

    [Fact]
    public void AfterTheThirdMissionTheFinishedWidgetsShowAndReportsChangeNothing()
    {
        scene.root.SetActive(true);
        // Three plays meet the FRUITMACHINE target of 3, so starting at index 2 completes it at
        // once: 100 + 50 = 150 coins.
        Data.dailyLabaNum = 3;
        StartWith("132", 2);
        Assert.Equal(150, Data.coins);
        // Finished widgets replace unfinished ones, the main screen hides its progress bar and
        // count, and the icon's tween stays off.
        Assert.True(Screen.finishedWidgets[0].activeSelf);
        Assert.False(Screen.unFinishedWidgets[0].activeSelf);
        Assert.False(Main._missionProgressShow.gameObject.activeSelf || Main.numDailyMissions.transform.parent.gameObject.activeSelf);
        Assert.False(Main.dailyMissionIcon.GetComponent<TweenPosition>().enabled);
        Data.dailyLabaNum = 10;
        // A further report once all three are done pays nothing more.
        Screen.CheckDailyMission(DailyMissionBaseData.DailyMissionType.FRUITMACHINE);
        Assert.Equal(150, Data.coins);

        // Saved with every mission done: no current mission, and a coin checks nothing.
        scene = MainScene.Build();
        // Exceptions inside script messages are logged to the console rather than thrown, so the
        // console text is searched. Index 3 lies past the last mission.
        Assert.DoesNotContain("Exception", Console(() => { StartWith("132", 3); scene.Execute("MainArea OnCollisionEnter Coin1"); }));
        Assert.True(Screen.finishedWidgets[0].activeSelf);
    }

    [Theory]
    [InlineData("12")]
    [InlineData("105")]
    public void SavedMissionsAreRestoredAndBadOnesRolledAgain(string badIds)
    {
        // Ids 4, 5 and 6 restore in order, index 1 makes 5 current, and the icon tween runs while
        // missions remain.
        StartWith("456", 1);
        Assert.Equal(new[] { 4, 5, 6 }, Screen.dailyMissionList.Select(m => m.id));
        Assert.Equal(5, Screen.currMission.id);
        Assert.True(Main.dailyMissionIcon.GetComponent<TweenPosition>().enabled);

        scene = MainScene.Build();
        // Two ids, or an id of 0, are invalid, so three new ids from 1 to 9 are rolled in their
        // place.
        StartWith(badIds, 0);
        Assert.Matches("^[1-9]{3}$", Data.dailyMissionIDs);

        Screen.InitData(true);
        Screen.InitData(true);
        // Even after InitData(true) runs twice, the saved level digits still match the list.
        Assert.Equal(string.Concat(Screen.dailyMissionList.Select(m => m.level)), Data.dailyMissionNeedNum);
    }
}
