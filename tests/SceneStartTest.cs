/*
 * Starts the main scene once and checks its opening state: the vote window is up and queued, three
 * distinct missions are rolled, and the counters read 100 coins, 0 gems and 3 missions.
 */
using System.Linq;
using Xunit;

public class SceneStartTest : SceneTest
{
    [Fact]
    public void MainSceneStartsWithVoteMissionsAndCounts()
    {
        Start();
        Assert.True(Active("VoteWindow"));
        Assert.True(Main.HasOrderlyWindowToShow());
        Assert.Equal(3, Data.dailyMissionIDs.Distinct().Count());
        Assert.Equal(3, Main.dailyMission.dailyMissionList.Count);
        Assert.StartsWith(Main.dailyMission.currMission.questdes[0], Main.dailyMission.missionInfo.text);
        Assert.Equal("3", Main.numDailyMissions.text);
        Assert.Equal("100", Main.coinNum.text);
        Assert.Equal("0", Main.gemNum.text);
    }
}
