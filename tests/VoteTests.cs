/*
 * Checks the rating window's three buttons: which counters and gems each sets, that deferred
 * actions wait until it closes, and that a set flag keeps it from appearing.
 */
using Xunit;

public class VoteTests : SceneTest
{
    [Fact]
    public void AcceptingGivesGemsAndRunsTheDeferredActions()
    {
        Start();
        bool ran = false;
        Main.AddAfterWndAction(() => ran = true);
        // The open vote window holds back the queued action.
        Main.CheckAfterWndAction();
        Assert.False(ran);
        Assert.Contains("rating page", Console(() => Main.vote.OnAcceptBtnClicked()));
        Assert.Equal(1, Data.pinglunFinished);
        Assert.Equal((20, "20"), (Data.gems, Main.gemNum.text));
        Assert.True(Main.vote == null);
        Assert.True(ran);
    }

    [Fact]
    public void RefusingOrLaterIsKeptAndAnySetFlagKeepsTheWindowAway()
    {
        Start();
        Main.vote.OnRefuseBtnClicked();
        Assert.Equal(1, Data.pinglunRefused);
        scene = MainScene.Build();
        Start();
        Main.vote.OnLaterBtnClicked();
        Assert.Equal(1, Data.dailyPinglunFinished);

        scene = MainScene.Build();
        // Activating the root and running a frame lets the scene decide whether to show the
        // window.
        scene.root.SetActive(true);
        Data.dailyPinglunFinished = 1;
        UnityEngine.MonoBehaviour.RunFrame(0);
        Assert.False(Active("VoteWindow"));
        Assert.False(Main.HasOrderlyWindowToShow());
    }
}
