/*
 * Checks the shop opened during a duel's dress-up: coin and diamond buys, keeping them after a
 * restart, wearing a bought item, what happens without enough money, and the level lock hints.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
    /// <summary>Starts level 1 with levels 1 to 8 saved as unlocked, dresses up and opens the shop.</summary>
    static void OpenShop(bool newPlayer = true)
    {
        if (newPlayer)
        {
            PlayerPrefs.DeleteAll();
            PlayerPrefsX.SetIntArray("LVUnlocked", new[] { 1, 2, 3, 4, 5, 6, 7, 8 });
        }
        // DressUp always gets newPlayer false here, because NewPlayer would delete the levels just
        // saved; with newPlayer false, OpenShop keeps whatever the last run saved.
        Play.DressUp("VSMode1", newPlayer: false);
        Play.Do("tap shopBtn", "wait 0.1");
    }

    [Fact]
    public void CoinAndDiamondBuysChargeAndAreOwnedAfterARestart()
    {
        OpenShop();
        Assert.Equal(("200000", "10"), (Play.Text("coinShText"), Play.Text("gemshText")));
        // Together the two buys take 13000 coins and one diamond, and the bought items lose their
        // buy buttons.
        Play.Do("tap hairPanel/items/2/buyBtn", "tap hairPanel/items/19/buyBtn");
        Assert.Equal(("187000", "9"), (Play.Text("coinShText"), Play.Text("gemshText")));
        Assert.False(Play.Shown("hairPanel/items/2/buyBtn"));
        Assert.False(Play.Shown("hairPanel/items/19/buyBtn"));
        Assert.True(Play.Shown("hairPanel/items/3/buyBtn"));

        OpenShop(newPlayer: false);
        Assert.Equal(("187000", "9"), (Play.Text("coinShText"), Play.Text("gemshText")));
        Assert.False(Play.Shown("hairPanel/items/2/buyBtn"));
        // The dress-up hair list offers only owned items.
        Play.Do("tap shopCloseBtn", "tap hairBtn");
        Assert.True(Play.Shown("hairList/items/2"));
        Assert.True(Play.Shown("hairList/items/19"));
        Assert.False(Play.Shown("hairList/items/3"));
        Play.Do("tap hairList/items/19", "wait 0.1");
        Assert.Equal("hair19", GameObject.Find("Hair").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void TooLittleMoneyClosesTheShopAndOpensTheCoinStore()
    {
        OpenShop();
        // The test expects shirt 15 to cost more than the 200000 coins: the shop closes, the coin
        // store opens, and neither the coins nor the ShirtBot key change.
        Play.Do("tap shirtTab", "tap shirtPanel/items/15/buyBtn", "wait 0.1");
        Assert.False(Play.Shown("Store"));
        Assert.True(Play.Shown("coinStore"));
        Assert.Equal(200000, Controller.coin);
        Assert.False(PlayerPrefs.HasKey("ShirtBot"));
    }

    [Fact]
    public void LockHintsFollowTheSavedLevelsAndSurviveSwitchingTabs()
    {
        OpenShop();
        Assert.False(Play.Shown("hairPanel/items/19/lock"));
        Assert.Equal("Unlock at LV15", Play.Text("hairPanel/items/22/lock/hintText"));
        string printed = Play.Do("tap shirtTab", "tap hairTab");
        Assert.DoesNotContain("Exception", printed);
        Assert.True(Play.Shown("hairPanel/items/40/price"));
        Assert.Equal("Unlock at LV29", Play.Text("hairPanel/items/40/lock/hintText"));

        // With the saved levels deleted, item 10 is unlocked and item 11 asks for level 8.
        PlayerPrefs.DeleteAll();
        OpenShop(newPlayer: false);
        Assert.False(Play.Shown("hairPanel/items/10/lock"));
        Assert.Equal("Unlock at LV8", Play.Text("hairPanel/items/11/lock/hintText"));
    }
}
