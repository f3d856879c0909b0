/*
 * Wins the last duel level with owned trousers, coat and necklace, then walks through the ending's
 * chat and checks its two buttons.
 */
using UnityEngine;
using Xunit;

public class EndingTests
{
    [Fact]
    public void WinningTheLastLevelLeadsToTheThankYouAndItsTwoButtons()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefsX.SetIntArray("PanBot", new[] { 38 });
        PlayerPrefsX.SetIntArray("CoatBot", new[] { 40 });
        PlayerPrefsX.SetIntArray("NeckBot", new[] { 25 });
        // PanBot, CoatBot and NeckBot grant items 38, 40 and 25, which with the taps below are
        // enough to beat level 35.
        Play.DressUp("VSMode35", newPlayer: false);
        Play.Do("tap panBtn", "tap panList/items/38", "tap BackLBtn", "tap coatBtn", "tap coatList/items/40", "tap BackLBtn",
            "tap neckBtn", "tap neckList/items/25", "tap BackLBtn", "tap SShBtn", "wait 31");
        Assert.Equal("YOU WIN", Play.Text("resultText"));
        Play.Do("tap claimBtn", "wait 11");
        Assert.Equal("VSModeWin", Play.Scene);
        Assert.False(PlayerPrefs.HasKey("LVUnlocked"));

        Play.Do("wait 1.1");
        Assert.StartsWith("Thank you very much", Play.Text("speechText"));
        Play.Do("tap chatBd");
        Assert.StartsWith("I hope we had some good time", Play.Text("speechText"));
        // BackBtn stays hidden during the chat; after the last tap and 3.1 seconds, chatBd is gone
        // and the game and back buttons answer.
        Assert.False(Play.Shown("BackBtn"));
        Play.Do("tap chatBd", "wait 3.1");
        Assert.False(Play.Shown("chatBd"));
        Assert.Contains("open: http://play.google.com/store/dev?id=DEVELOPER_ID", Play.Do("tap gameBtn"));
        Play.Do("tap BackBtn", "wait 0.6");
        Assert.Equal("Menu", Play.Scene);
    }
}
