/*
 * Plays duel levels through Play's scripted taps and waits. It checks the points the outfit
 * scores, the result against the rival, the coins and unlocks that follow, and the scenes reached.
 */
using UnityEngine;
using Xunit;

public class DuelTests
{
    [Fact]
    public void TheIntroLeadsToLevelOne()
    {
        Play.NewPlayer("IntroSC");
        Play.Do("wait 2.1");
        Assert.Equal("Alice", Play.Text("girlnameText"));
        // Four taps on chatBd step the intro chat to its last line, and the 4.1 second wait then
        // ends in the VSMode1 scene.
        Play.Do("tap chatBd", "tap chatBd", "tap chatBd", "tap chatBd");
        Assert.Equal("I bet it's gonna be fun! Let's go.", Play.Text("speechText"));
        Play.Do("wait 4.1");
        Assert.Equal("VSMode1", Play.Scene);
    }

    [Fact]
    public void AWonLevelPaysAndUnlocksTheNext()
    {
        Play.DressUp("VSMode1");
        Assert.Equal("01", Play.Text("levelText"));
        Assert.Equal("VS Mary", Play.Text("VSText"));
        // The 31 seconds cover the duel up to the result being shown.
        Play.Do("tap coatList/items/1", "tap SShBtn", "wait 31");
        Assert.Equal("YOU WIN", Play.Text("resultText"));
        // Winning level one pays 5000 coins on top of the new player's 200000.
        Assert.Equal(205000, PlayerPrefs.GetInt("coin"));
        Play.Do("tap claimBtn", "wait 11");
        Assert.Equal("STList", Play.Scene);
        Assert.Equal(new[] { 1, 2 }, PlayerPrefsX.GetIntArray("LVUnlocked"));
    }

    [Fact]
    public void ALostLevelAndATieUnlockNothing()
    {
        Play.DressUp("VSMode1");
        Play.Do("tap SShBtn", "wait 31");
        Assert.Equal("YOU LOSE", Play.Text("resultText"));
        Play.Do("tap closeBtn", "wait 12");
        Assert.Equal("STList", Play.Scene);
        Assert.False(PlayerPrefs.HasKey("LVUnlocked"));
        Assert.False(PlayerPrefs.HasKey("coin"));

        // Coat 10 and hat 10 bring the player to 12722, the rival's total on level 4.
        PlayerPrefsX.SetIntArray("CoatBot", new[] { 10 });
        PlayerPrefsX.SetIntArray("HatBot", new[] { 10 });
        Play.DressUp("VSMode4", newPlayer: false);
        Play.Do("tap coatBtn", "tap coatList/items/10", "tap BackLBtn", "tap hatBtn", "tap hatList/items/10", "tap BackLBtn");
        Assert.Equal(12722, Controller.instance.TotalP);
        Play.Do("tap SShBtn", "wait 31");
        Assert.Equal(12722, Controller.instance.VSTotalP);
        // An equal total counts as a loss and unlocks nothing.
        Assert.Equal("YOU LOSE", Play.Text("resultText"));
        Play.Do("tap closeBtn", "wait 12");
        Assert.False(PlayerPrefs.HasKey("LVUnlocked"));
    }

    [Fact]
    public void CheckPointsSumsTheOutfitAndAnEmptiedOptionalListFallsBackToItemZero()
    {
        Play.DressUp("VSMode1");
        Controller c = Controller.instance;
        // 4809 is the sum of 1516 style, 1495 person and 1798 combine points.
        Assert.Equal((1516, 1495, 1798, 4809), (c.StyleP, c.PersonP, c.CombineP, c.TotalP));
        Play.Do("tap coatList/items/1", "wait 0.1");
        Assert.Equal(6067, c.TotalP);
        Assert.Equal("coat1", GameObject.Find("Coat").GetComponent<SpriteRenderer>().sprite.name);
        // Tapping coat 1 a second time turns it off, item 0 of the list turns back on, and the
        // total returns to 4809, which is 1258 below the 6067 with coat 1.
        Play.Do("tap coatList/items/1");
        Assert.True(GameObject.Find("coatList/items/0").GetComponent<UnityEngine.UI.Toggle>().isOn);
        Assert.Equal(4809, c.TotalP);
    }

    [Fact]
    public void EveryNecklaceAndGlassesItemScoresItsOwnValues()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefsX.SetIntArray("NeckBot", new[] { 25 });
        PlayerPrefsX.SetIntArray("GlassBot", new[] { 22 });
        Play.DressUp("VSMode1", newPlayer: false);
        Controller c = Controller.instance;
        Play.Do("tap neckBtn", "tap neckList/items/25", "tap BackLBtn");
        // Necklace 25 adds 21583 points to PersonP.
        Assert.Equal(1495 + 21583, c.PersonP);
        Play.Do("tap glassBtn", "tap glassList/items/1");
        int withGlassesOne = c.TotalP;
        Play.Do("tap glassList/items/22");
        // Glasses 22 replace glasses 1: item 1's three point values (2697 in all) come off and
        // item 22's (12904) go on, for a total 10207 higher.
        Assert.Equal(withGlassesOne - (892 + 852 + 953) + (4290 + 4424 + 4190), c.TotalP);
    }

    [Fact]
    public void AListShowsItemsZeroAndOneAndOnlyTheOwnedOthers()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefsX.SetIntArray("HairBot", new[] { 5 });
        Play.DressUp("VSMode1", newPlayer: false);
        Play.Do("tap hairBtn");
        // HairBot owns only item 5, so item 2 stays hidden while items 1 and 5 show.
        Assert.True(Play.Shown("hairList/items/1"));
        Assert.False(Play.Shown("hairList/items/2"));
        Assert.True(Play.Shown("hairList/items/5"));
    }

    [Fact]
    public void TheExitBoardLeadsBackToTheMap()
    {
        Play.DressUp("VSMode1");
        Play.Do("tap exitBtn");
        // The exit board hides mainPanel; yesBtn then leads to the map after 2.6 seconds.
        Assert.False(Play.Shown("mainPanel"));
        Play.Do("tap yesBtn", "wait 2.6");
        Assert.Equal("STList", Play.Scene);
    }

    [Fact]
    public void EveryThirdReturnFromALevelShowsAnAd()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("play", 2);
        Play.DressUp("VSMode1", newPlayer: false);
        Play.Do("tap SShBtn", "wait 31");
        // The counter goes from 2 to 3 with no ad; the next return, made at 3, shows one and sets
        // the counter back to 1.
        Assert.DoesNotContain("ad: ", Play.Do("tap closeBtn", "wait 12"));
        Assert.Equal(3, PlayerPrefs.GetInt("play"));
        Play.DressUp("VSMode1", newPlayer: false);
        Play.Do("tap SShBtn", "wait 31");
        Assert.Contains("ad: ", Play.Do("tap closeBtn", "wait 12"));
        Assert.Equal(1, PlayerPrefs.GetInt("play"));
    }
}
