/*
 * Checks smaller parts of the main scene. These are the areas that destroy coins, the collection
 * screen's suit counts, monster icons and one-time guide, the icon chosen by count, the page
 * arrows, and an Arabic label.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
    [Fact]
    public void OnlyTheMainAreaWinsCoinsAndEveryAreaDestroysThem()
    {
        Start();
        scene.Execute("MainArea OnCollisionEnter Pusher");
        scene.Execute("MainArea OnCollisionEnter Wall");
        scene.Execute("FlankArea OnTriggerEnter Pusher");
        // Objects other than coins touching the main or flank area stay in the scene.
        Assert.NotNull(scene.Find("Pusher"));
        Assert.NotNull(scene.Find("Wall"));
        scene.Execute("MainArea OnCollisionEnter Coin1");
        // Only the main area pays: 100 plus 1 coin.
        Assert.Equal((101, "101"), (Data.coins, Main.coinNum.text));
        // A coin in the flank area is destroyed without pay, and the map area destroys even the
        // pusher.
        scene.Execute("FlankArea OnTriggerEnter Coin2");
        scene.Execute("MapArea OnTriggerEnter Pusher");
        Assert.Equal(101, Data.coins);
        Assert.Null(scene.Find("Coin1"));
        Assert.Null(scene.Find("Coin2"));
        Assert.Null(scene.Find("Pusher"));
    }

    [Fact]
    public void CollectionScreenCountsSuitsShowsMonstersAndGuidesOnce()
    {
        Start();
        collectionScreenManager collection = scene.Find("Collection").GetComponent<collectionScreenManager>();
        UILabel[] suits = collection.collectionSuitManager.suitLabels;
        // InitData resets the stale 3 to 0 and hides every monster icon.
        suits[4].text = "3";
        collection.InitData();
        Assert.All(suits, label => Assert.Equal("0", label.text));
        Assert.All(collection.collectionMonsterManager.monsters, monster => Assert.False(monster.activeSelf));
        // AddItem counts one suit per call, so two calls make 2, while LoadSuit sets the count
        // directly to 5.
        collection.AddItem(new SuitBaseData.SuitUnit { id = 4 });
        collection.AddItem(new SuitBaseData.SuitUnit { id = 4 });
        collection.LoadSuit(new SuitBaseData.SuitUnit { id = 2 }, 5);
        Assert.Equal(("2", "5"), (suits[4].text, suits[2].text));
        // Monster icons are indexed by the MonsterType value.
        collection.SetUImonsterVisiable(MonsterType.Snake, true);
        Assert.True(collection.collectionMonsterManager.monsters[(int)MonsterType.Snake].activeSelf);

        GameObject guide = scene.Find("SuitSkillGuide");
        // The suit skill guide is shown after the first open and close; once it is hidden,
        // reopening and closing the screen leave it hidden.
        scene.Execute("Collection SetActive true");
        scene.Execute("Collection SetActive false");
        Assert.True(guide.activeSelf);
        guide.SetActive(false);
        scene.Execute("Collection SetActive true");
        scene.Execute("Collection SetActive false");
        Assert.False(guide.activeSelf);
    }

    [Fact]
    public void NumIconShowsOneIconByCount()
    {
        Start();
        numIcon icon = scene.Find("NumIcon").GetComponent<numIcon>();
        // Each pair tests a boundary: 100 shows icon 0, 101 and 200 show icon 1, and 201 shows
        // icon 2, with exactly one icon active.
        foreach ((int count, int shown) in new[] { (100, 0), (101, 1), (200, 1), (201, 2) })
        {
            icon.UpdateIcon(count);
            for (int i = 0; i < 3; i++) Assert.Equal(i == shown, icon.icons[i].activeSelf);
        }
    }

    [Fact]
    public void PagesMoveOneAtATimeAndHideTheArrowAtEachEnd()
    {
        Start();
        scene.Execute("Collection SetActive true");
        startCollectionItems pages = scene.Find("Pages").GetComponent<startCollectionItems>();
        // On opening, page 0 and its light show, with only the right arrow.
        Assert.Equal((true, true, false, false, true), (Active("Page0"), Active("Light0"), Active("Page1"), Active("LeftArrow"), Active("RightArrow")));
        pages.OnRightButtonClicked();
        Assert.Equal((true, true, true), (Active("Page1"), Active("LeftArrow"), Active("RightArrow")));
        // The second click already reaches page 2, the last page, so the third leaves it there,
        // and the right arrow hides.
        pages.OnRightButtonClicked();
        pages.OnRightButtonClicked();
        Assert.Equal((true, true, false), (Active("Page2"), Active("LeftArrow"), Active("RightArrow")));
        pages.OnLeftButtonClicked();
        Assert.True(Active("Page1"));

        // With a single page, neither arrow shows.
        pages.itemBars = new[] { pages.itemBars[0] };
        pages.CurrIndex = 0;
        pages.SetSate();
        Assert.False(Active("LeftArrow") || Active("RightArrow"));
    }

    [Fact]
    public void ArabicLabelKeepsItsText()
    {
        Start();
        // Arabic text must come through unchanged.
        Assert.Equal("مرحبا", scene.Find("ArabicLabel").GetComponent<UILabel>().text);
    }
}
