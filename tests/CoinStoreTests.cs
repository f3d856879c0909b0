/*
 * Drives the coin store through Play's scripted taps and checks the diamond-for-coin exchange: the
 * prices shown, the balances on screen and in Controller, and whether the result is saved.
 */
using UnityEngine;
using Xunit;

public class CoinStoreTests
{
    static void OpenStore(bool newPlayer)
    {
        Play.DressUp("VSMode1", newPlayer);
        Play.Do("tap coinBtn");
    }

    [Fact]
    public void FiveDiamondsBuyAHundredThousandCoinsThatStaySaved()
    {
        OpenStore(newPlayer: true);
        Assert.False(Play.Shown("Girl"));
        Assert.Equal(("$1.99", "$4.99", "$9.99"), (Play.Text("pay20Text"), Play.Text("pay50Text"), Play.Text("pay100Text")));
        // A new player starts with 10 diamonds and 200000 coins, so exchanging 5 leaves 5 and
        // 300000; the DressUp that follows shows the same values, because they were saved.
        Play.Do("tap exchange5Btn", "tap coinCloseBtn");
        Assert.True(Play.Shown("Girl"));
        Assert.Equal(("300000", "5"), (Play.Text("coinText"), Play.Text("gemText")));

        Play.DressUp("VSMode1", newPlayer: false);
        Assert.Equal(("300000", "5"), (Play.Text("coinText"), Play.Text("gemText")));
    }

    [Fact]
    public void TooFewDiamondsAreRefusedWithAWarningThatClears()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("gem", 5);
        OpenStore(newPlayer: false);
        Play.Do("tap exchange10Btn");
        Assert.Equal("Not Enough Diamond", Play.Text("NotEText"));
        Assert.Equal((5, 200000), (Controller.gem, Controller.coin));
        Play.Do("wait 2.1");
        Assert.Equal("", Play.Text("NotEText"));
        Assert.False(PlayerPrefs.HasKey("coin"));
    }

    [Fact]
    public void TheMapsCoinStoreRefreshesTheMapsBalance()
    {
        Play.NewPlayer("STList");
        Play.Do("tap coinBtn");
        Assert.False(Play.Shown("coinBd"));
        // Ten diamonds buy 220000 coins, so 200000 becomes 420000 and the new player's 10 diamonds
        // drop to 0.
        Play.Do("tap exchange10Btn", "tap coinCloseBtn");
        Assert.Equal(("420000", "0"), (Play.Text("coinBd/coinText"), Play.Text("coinBd/gemText")));
    }
}
