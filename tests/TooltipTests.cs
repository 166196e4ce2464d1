/*
 * Drives the tooltip singleton through the built test scene, checking which buttons each tooltip
 * type shows, which shop or reward each get or free click triggers, and how a tip already on
 * screen blocks a new one. Rewards are checked against the 100 starting coins, so 600, 130 and 400
 * mean gains of 500, 30 and 300. Deferred gifts wait on the vote window, which some tests dismiss
 * first.
 */
using UnityEngine;
using Xunit;

public class TooltipTests : SceneTest
{
    Tooltip Tip { get { return Tooltip.Instance; } }

    // Opens the notice and clicks its get button, with no orderly window waiting.
    void Get(string text, TooltipType type)
    {
        // Hiding the tooltip first keeps ShowTip from dropping this text as a second tip.
        Tip.gameObject.SetActive(false);
        Tip.ShowTip(text, type);
        Tip.OnGetBtnClicked();
    }

    [Fact]
    public void ShowTipShowsItsTypesButtonsAndDropsASecondTip()
    {
        Start();
        Tip.ShowTip("first", TooltipType.Button_toShop);
        Assert.True(Tip.widgets.activeInHierarchy && Tip.button_get.activeSelf && Tip.closeBtn.activeSelf);
        Assert.False(Tip.button_tans.activeSelf || Tip.button2.activeSelf || Tip.tomatoIcon.activeSelf);
        Assert.True(gameManager.Instance.paused);
        // The tooltip is still active, so this text is ignored and the first stays.
        Tip.ShowTip("second");
        Assert.Equal("first", Tip.content.text);

        Tip.gameObject.SetActive(false);
        Tip.ShowEasyTip("easy");
        Assert.True(Tip.easytip.activeInHierarchy);
        Assert.False(Tip.widgets.activeSelf);
        // After one frame the easy tip has hidden the whole tooltip object, so the next ShowTip is
        // accepted.
        MonoBehaviour.RunFrame(1);
        Assert.False(Tip.gameObject.activeSelf);
        Tip.ShowTip("third");
        Assert.Equal("third", Tip.content.text);
    }

    [Fact]
    public void GetButtonActsByTypeAndText()
    {
        Start();
        // Dismissing the vote window leaves nothing queued ahead, so the rewards below land at
        // once.
        Main.vote.OnLaterBtnClicked();
        Get("other", TooltipType.Button_toShop);
        // The text, not the type, picks the shop: unknown text opens neither.
        Assert.False(Main.gemShop.activeSelf || Main.coinShop.activeSelf);
        Get(Words.NotEnoughGem, TooltipType.Button_toShop);
        Get(Words.NotEnoughCoin, TooltipType.ToShopOrWatchAD);
        Assert.True(Main.gemShop.activeSelf && Main.coinShop.activeSelf);

        Get(Words.TeachBossRewardInfo, TooltipType.TeachBossReward);
        Assert.Equal((600, "600"), (Data.coins, Main.coinNum.text));
        Assert.Contains("LoadLevel stage2", Console(() => Get(Words.gotostage2, TooltipType.Button_transStage)));
    }

    [Fact]
    public void FirstNoCoinGiftWaitsForTheOrderlyWindow()
    {
        Start();
        Get(Words.Gift4FstNoCoinInStage2, TooltipType.Gift4FstNoCoin);
        Assert.Equal(100, Data.coins);
        Main.vote.OnRefuseBtnClicked();
        Assert.Equal((400, "400"), (Data.coins, Main.coinNum.text));
    }

    [Fact]
    public void InASceneWithOnlyUIManagerItsShopsOpen()
    {
        Start();
        // With the main-scene manager gone, the tooltip must open the shop through the plain
        // UIManager.
        Object.Destroy(Main.gameObject);
        UIManager ui = new GameObject("UIManager").AddComponent<UIManager>();
        ui.gemShop = new GameObject("gemShop");
        ui.gemShop.SetActive(false);
        Assert.True(UIManagerForMainScene.Instance == null);
        Get(Words.NotEnoughGem, TooltipType.Button_toShop);
        Assert.True(ui.gemShop.activeSelf);
    }

    [Fact]
    public void FreeButtonGives30CoinsThroughTheRewardWindow()
    {
        Start();
        Tip.ShowTip(Words.NotEnoughCoin, TooltipType.ToShopOrWatchAD);
        Tip.OnFreeBtnClicked();
        Assert.Equal((130, "130"), (Data.coins, Main.coinNum.text));
        Assert.True(Main.rewardMulti.gameObject.activeSelf);
        Assert.Equal(1, Data.dailyADRewardNum_shop);
        Assert.False(Tip.gameObject.activeSelf);
    }

    [Fact]
    public void AlphaVersionStopsTimeWithNoButton()
    {
        Start();
        try
        {
            Tip.ShowTip(Words.AlphaVersinInfo, TooltipType.AlphaVersion);
            Assert.Equal(0f, Time.timeScale);
            Assert.False(Tip.button_get.activeSelf || Tip.button_tans.activeSelf || Tip.button2.activeSelf || Tip.closeBtn.activeSelf);
        }
        finally
        {
            // Restoring the time scale keeps later tests from running with time stopped.
            Time.timeScale = 1f;
        }
    }
}
