/*
 * Drives the fund panel through the scene. Opening it lists one unit per table row, and buying
 * costs 20 gems, which the rate-us reward covers. Claiming pays once for each row whose level is
 * reached, and a red dot marks reached rows still unclaimed. Data.foundation holds one char per
 * flag: index 0 marks the purchase and index i + 1 marks row i as claimed.
 */
using UnityEngine;
using Xunit;

public class FundTests : SceneTest
{
    foundationControl Fund { get { return Main.foundation; } }

    FoundationSingle Unit(int i)
    {
        return scene.Find("unit" + i).GetComponent<FoundationSingle>();
    }

    void OpenFund()
    {
        Start();
        Fund.gameObject.SetActive(true);
        MonoBehaviour.RunFrame(0);
    }

    // The rate-us window's 20 gems pay the fund's price of 20.
    void OpenFundAndBuy()
    {
        OpenFund();
        Main.vote.OnAcceptBtnClicked();
        Fund.buyFoundation();
    }

    static bool Shows(FoundationSingle unit, string label)
    {
        // label, label1 and label11 are the claim button's alternative captions: claimable,
        // claimed and not yet reached.
        return unit.btn_get.activeSelf && unit.btn_get.transform.Find(label).gameObject.activeSelf;
    }

    [Fact]
    public void OpeningThePanelListsEveryRowWithClaimButtonsHidden()
    {
        OpenFund();
        Assert.Equal(Tabletbl_fundation.Instance().AllData().Count, Fund.grid.GetChildList().Count);
        // Row 2 shows level 10 and count 30 from the loaded table.
        Assert.Equal(("10", "30"), (Unit(2).levelLabel.text, Unit(2).countLabel.text));
        Assert.False(Unit(0).btn_get.activeSelf);
        Assert.True(Fund.btn_buy.activeSelf);
    }

    [Fact]
    public void BuyingWithoutEnoughGemsShowsTheNoticeWhoseGetButtonOpensTheGemShop()
    {
        OpenFund();
        // With 0 gems buying fails: the not-enough-gems tooltip opens with its get and close
        // buttons, the fund panel closes, and gems stay at 0.
        Fund.buyFoundation();
        Assert.Equal(Words.NotEnoughGem, Tooltip.Instance.content.text);
        Assert.True(Tooltip.Instance.button_get.activeInHierarchy && Tooltip.Instance.closeBtn.activeInHierarchy);
        Assert.False(Fund.gameObject.activeSelf);
        Assert.Equal(0, Data.gems);

        // With the vote window dismissed, the tooltip's get button opens the gem shop.
        Main.vote.OnLaterBtnClicked();
        Tooltip.Instance.OnGetBtnClicked();
        Assert.True(Main.gemShop.activeSelf);
    }

    [Fact]
    public void BuyingTakesThePriceAndShowsClaimButtonsByLevel()
    {
        OpenFundAndBuy();
        // 20 gems minus the price of 20 leaves 0 on the main gem counter, and flag 0 becomes '1'.
        Assert.Equal((0, "0"), (Data.gems, Main.gemNum.text));
        Assert.Equal(Words.BuySucess, Tooltip.Instance.easytip.GetComponent<EasyTip>().label.text);
        Assert.Equal('1', Data.foundation[0]);
        Assert.False(Fund.btn_buy.activeSelf);
        // Row 0 is reached, so it shows the claimable caption on a white button; row 1 is not
        // reached, so it shows label11 on a gray one.
        Assert.True(Shows(Unit(0), "label"));
        Assert.Equal(Color.white, Unit(0).btn_get.GetComponent<UISprite>().color);
        Assert.True(Shows(Unit(1), "label11"));
        Assert.Equal(Color.gray, Unit(1).btn_get.GetComponent<UISprite>().color);
    }

    [Fact]
    public void ClaimingGivesTheGemsOnceAndOnlyWhenTheLevelIsReached()
    {
        OpenFundAndBuy();
        Unit(0).OnGetBtnClicked();
        // Claiming row 0 pays 10 gems and sets flag 1. The button then turns gray with caption
        // label1, and its collider is disabled so further taps are ignored.
        Assert.Equal((10, "10"), (Data.gems, Main.gemNum.text));
        Assert.Equal('1', Data.foundation[1]);
        Assert.True(Shows(Unit(0), "label1"));
        Assert.Equal(Color.gray, Unit(0).btn_get.GetComponent<UISprite>().color);
        Assert.False(Unit(0).btn_get.GetComponent<Collider>().enabled);

        // A repeat claim on row 0 and a claim on unreached row 1 both pay nothing, so gems stay at
        // 10 and flag 2 stays '0'.
        Unit(0).OnGetBtnClicked();
        Unit(1).OnGetBtnClicked();
        Assert.Equal(10, Data.gems);
        Assert.Equal('0', Data.foundation[2]);
    }

    [Fact]
    public void RedDotShowsWhileAReachedRowIsUnclaimed()
    {
        OpenFund();
        // Before buying no row is claimable, so the dot is hidden. It shows once buying makes row
        // 0 claimable, and hides again when row 0 is claimed.
        Assert.False(Fund.foundationMsg.activeSelf);
        Main.vote.OnAcceptBtnClicked();
        Fund.buyFoundation();
        Assert.True(Fund.foundationMsg.activeSelf);
        Unit(0).OnGetBtnClicked();
        Assert.False(Fund.foundationMsg.activeSelf);
    }
}
