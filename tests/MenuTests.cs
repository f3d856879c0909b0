/*
 * Checks the menu scene: that the sound setting flips and is kept across restarts, that the ad and
 * exit boards open and close, the address printed by the privacy button, quitting, and where Play
 * leads depending on saved progress.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void SoundSettingIsFlippedAndKeptAfterARestart()
    {
        Play.NewPlayer("Menu");
        Play.Do("tap settingBtn");
        Assert.Equal("SOUND ON", Play.Text("soundText"));
        Play.Do("tap soundBtn");
        Assert.Equal("SOUND OFF", Play.Text("soundText"));
        Assert.Equal(0f, AudioListener.volume);
        Play.Do("tap setCloseBtn");
        Assert.False(Play.Shown("setBd"));

        // Restart sets the volume back to 1, so if no click sound is printed on opening settings,
        // the saved off setting was applied.
        Play.Restart("Menu");
        Assert.DoesNotContain("sound:", Play.Do("tap settingBtn"));
        Assert.Equal("SOUND OFF", Play.Text("soundText"));
        Play.Do("tap soundBtn");
        Assert.Equal("SOUND ON", Play.Text("soundText"));
        Assert.Contains("sound: clicksd", Play.Do("tap setCloseBtn"));

        // After sound is switched back on, the next start plays the click again.
        Play.Restart("Menu");
        Assert.Contains("sound: clicksd", Play.Do("tap settingBtn"));
        Assert.Equal("SOUND ON", Play.Text("soundText"));
    }

    [Fact]
    public void AdsAndExitBoardsOpenAndClose()
    {
        Play.NewPlayer("Menu");
        Play.Do("tap adBtn");
        Assert.True(Play.Shown("adBd"));
        Play.Do("tap adCloseBtn", "tap exitBtn");
        Assert.False(Play.Shown("adBd"));
        Assert.True(Play.Shown("exitBd"));
        Play.Do("tap noBtn");
        Assert.False(Play.Shown("exitBd"));
        Assert.False(Engine.quit);
    }

    [Fact]
    public void PrivacyOpensItsAddress()
    {
        Play.NewPlayer("Menu");
        Assert.Contains("open: http://www.stylist-games.example/p/privacy-policy.html", Play.Do("tap privacyBtn"));
    }

    [Fact]
    public void YesOnTheExitBoardEndsTheGame()
    {
        Play.NewPlayer("Menu");
        Play.Do("tap exitBtn", "tap yesBtn");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void PlayGoesToTheIntroForANewPlayerAndToTheMapOnceALevelIsWon()
    {
        Play.NewPlayer("Menu");
        // For a new player the scene is still Menu at 1.9 seconds, and the intro load is printed
        // within the next 0.2.
        Play.Do("tap playBtn", "wait 1.9");
        Assert.Equal("Menu", Play.Scene);
        Assert.Contains("IntroSC", Play.Do("wait 0.2"));

        // With levels 1 and 2 saved, Play leads to the map instead.
        PlayerPrefsX.SetIntArray("LVUnlocked", new[] { 1, 2 });
        Play.Restart("Menu");
        Play.Do("tap playBtn", "wait 2.1");
        Assert.Equal("STList", Play.Scene);
    }
}
