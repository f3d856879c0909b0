/*
 * Runs the dressing events through Play's scripted taps: styling the girl, the show that scores
 * her and the reward claimed. It then checks the saved gems, coins, best score and event unlocks.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class EventTests
{
    /// <summary>
    /// This is the wait after showBtn before the score and reward are read.
    /// </summary>
    const string Show = "wait 10.1";

    [Fact]
    public void AnEventAsItStartsScoresFiveStarsAndPaysTwoDiamonds()
    {
        Play.NewPlayer("Event1");
        Play.Do("tap nextBtn", "wait 1.1", "tap showBtn", Show);
        Assert.Equal(("STYLE SCORE : 3222", "5", "2"), (Play.Text("scoreText"), Play.Text("starText"), Play.Text("gemText")));
        Assert.False(Play.Shown("coinReward"));
        Play.Do("tap claimBtn", "wait 5");
        Assert.Equal("STList", Play.Scene);
        // Two diamonds on a new player's 10 make 12, the coins stay at 200000, and 3222 is saved
        // as the event's best.
        Assert.Equal((12, 200000, 3222), (PlayerPrefs.GetInt("gem"), PlayerPrefs.GetInt("coin"), PlayerPrefs.GetInt("event1P")));
        Assert.Equal(new[] { 1, 2 }, PlayerPrefsX.GetIntArray("eventLists"));
    }

    [Fact]
    public void AReplayOverTheBestScorePaysCoinsInsteadOfDiamonds()
    {
        PlayerPrefs.DeleteAll();
        // With 3222 already saved as event 1's best, the same run pays 5000 coins instead of
        // diamonds: 200000 becomes 205000 and the 10 diamonds stay.
        PlayerPrefs.SetInt("event1P", 3222);
        Play.Restart("Event1");
        Play.Do("tap nextBtn", "wait 1.1", "tap showBtn", Show);
        Assert.Equal(("5", "5000"), (Play.Text("starText"), Play.Text("coinText")));
        Assert.False(Play.Shown("gemReward"));
        Play.Do("tap claimBtn", "wait 5");
        Assert.Equal((10, 205000), (PlayerPrefs.GetInt("gem"), PlayerPrefs.GetInt("coin")));
    }

    [Fact]
    public void ItemsChangeTheModelAndTheScore()
    {
        Play.NewPlayer("Event1");
        Play.Do("tap hairMenu", "tap hairList/items/1", "tap backCBtn", "tap earMenu", "tap earList/items/2", "wait 0.1");
        Assert.Equal("01", GameObject.Find("Girl/Hair").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("02", GameObject.Find("Girl/Ear").GetComponent<SpriteRenderer>().sprite.name);
        // Tapping ear 2 again takes it off and leaves the Ear sprite null; with hair 1 and no ear,
        // the score is 3204.
        Play.Do("tap earList/items/2", "wait 0.1");
        Assert.Null(GameObject.Find("Girl/Ear").GetComponent<SpriteRenderer>().sprite);
        Play.Do("tap backCBtn", "tap nextBtn", "wait 1.1", "tap showBtn", Show);
        Assert.Equal("STYLE SCORE : 3204", Play.Text("scoreText"));
    }

    [Fact]
    public void RestyleThenShowPaysOnce()
    {
        Play.NewPlayer("Event1");
        Play.Do("tap nextBtn", "wait 1.1", "tap restyleBtn", "wait 2.1");
        Assert.True(Play.Shown("mainBar"));
        // Restyle brings the girl back to x = -3 with the main bar shown.
        Assert.Equal(-3f, GameObject.Find("Girl").transform.position.x);
        Play.Do("tap nextBtn", "wait 1.1", "tap showBtn", Show, "tap claimBtn", "wait 5");
        // Showing after a restyle still pays the 2 diamonds only once, taking 10 to 12.
        Assert.Equal(12, PlayerPrefs.GetInt("gem"));
        Assert.Equal(new[] { 1, 2 }, PlayerPrefsX.GetIntArray("eventLists"));
    }

    [Fact]
    public void FinishingEventTwentyFourUnlocksEventTwentyFive()
    {
        Play.NewPlayer("Event24");
        Play.Do("tap nextBtn", "wait 1.1", "tap showBtn", Show, "tap claimBtn", "wait 5");
        Assert.Contains(25, PlayerPrefsX.GetIntArray("eventLists"));
    }

    [Theory]
    [InlineData("Event6", "shirt", 8, 2512)]
    [InlineData("Event10", "bag", 6, 2736)] [InlineData("Event11", "bag", 6, 2736)] [InlineData("Event12", "bag", 6, 2736)]
    [InlineData("Event13", "bag", 6, 2736)] [InlineData("Event14", "bag", 6, 2736)] [InlineData("Event15", "bag", 6, 2736)]
    public void AnItemScoresInLineWithItsNeighbours(string scene, string list, int item, int score)
    {
        Play.NewPlayer(scene);
        Play.Do("tap " + list + "Menu", "tap " + list + "List/items/" + item, "tap backCBtn", "tap nextBtn", "wait 1.1", "tap showBtn", Show);
        Assert.Equal("STYLE SCORE : " + score, Play.Text("scoreText"));
    }

    [Theory]
    [InlineData(1)] [InlineData(2)] [InlineData(3)] [InlineData(4)] [InlineData(5)]
    [InlineData(6)] [InlineData(7)] [InlineData(8)] [InlineData(9)] [InlineData(10)]
    [InlineData(11)] [InlineData(12)] [InlineData(13)] [InlineData(14)] [InlineData(15)]
    public void EveryGirlRunsHerEventToTheReward(int girl)
    {
        Play.NewPlayer("Event" + girl);
        // A list opened twice still plays one change sound for each toggle that changes, and one click on back.
        string listed = Play.Do("tap hairMenu", "tap backCBtn", "tap hairMenu", "tap hairList/items/1", "tap backCBtn");
        // The four clicks match the two hairMenu taps and the two backCBtn taps.
        Assert.Equal((2, 4), (Regex.Matches(listed, "sound: changesd").Count, Regex.Matches(listed, "sound: clicksd").Count));
        string printed = Play.Do("tap nextBtn", "wait 1.1", "tap restyleBtn", "wait 2.1", "tap nextBtn", "wait 1.1", "tap showBtn", Show);
        // Whichever reward panel is shown gives the amount, and a hidden panel counts as 0.
        int gems = Play.Shown("gemReward") ? int.Parse(Play.Text("gemText")) : 0;
        int coins = Play.Shown("coinReward") ? int.Parse(Play.Text("coinText")) : 0;
        printed += Play.Do("tap claimBtn", "wait 5");
        Assert.DoesNotContain("Exception", printed);
        Assert.Equal("STList", Play.Scene);
        // The starting balances are 10 diamonds and 200000 coins.
        Assert.Equal((10 + gems, 200000 + coins), (PlayerPrefs.GetInt("gem"), PlayerPrefs.GetInt("coin")));
        // Each girl's event unlocks the next event number.
        Assert.Contains(girl + 1, PlayerPrefsX.GetIntArray("eventLists"));
    }
}
