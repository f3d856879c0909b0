/*
 * Checks the level map through Play: which level buttons show as unlocked from the saved
 * LVUnlocked list, where the marker sits, the popup that leads into a duel scene, the spot walking
 * to a new level, the events list and drag scrolling. Each test starts from NewPlayer or from
 * prefs written before Restart, so the scene reads only that saved state.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MapTests
{
    /// <summary>
    /// Finds a level's button by the path level number plus "/btn" and returns the name of its
    /// Image sprite, so a missing or inactive button makes the chained call throw rather than fail
    /// an assertion.
    /// </summary>
    static string LevelSprite(int level) => GameObject.Find(level + "/btn").GetComponent<Image>().sprite.name;

    [Fact]
    public void ANewPlayerHasOnlyLevelOneAndPlaysItFromItsPopup()
    {
        Play.NewPlayer("STList");
        Assert.Equal("levelImg", LevelSprite(1));
        Assert.Equal("levelLocked", LevelSprite(2));
        Assert.True(Play.Shown("1/marker"));
        // Level 2 is locked, so this tap must not open the story popup.
        Play.Do("tap 2/btn");
        Assert.False(Play.Shown("StoryPop"));
        Play.Do("tap 1/btn");
        Assert.Equal("LEVEL 01", Play.Text("StoryPop/panel/levelText"));
        Play.Do("tap playBtn", "wait 1.1");
        Assert.Equal("VSMode1", Play.Scene);
    }

    [Fact]
    public void SavedLevelsOpenWithTheMarkerOnTheHighestAndPlayLoadsTheLevel()
    {
        PlayerPrefs.DeleteAll();
        // Written after DeleteAll and before Restart, so the map starts as if levels 1 to 3 had
        // been saved.
        PlayerPrefsX.SetIntArray("LVUnlocked", new[] { 1, 2, 3 });
        Play.Restart("STList");
        Assert.Equal(("levelImg", "levelImg", "levelImg", "levelLocked"), (LevelSprite(1), LevelSprite(2), LevelSprite(3), LevelSprite(4)));
        Assert.Equal("03", Play.Text("3/btn/num"));
        Assert.False(Play.Shown("2/marker"));
        Assert.True(Play.Shown("3/marker"));
        Play.Do("tap 3/btn");
        Assert.Equal("Ready for Sunny Day", Play.Text("StoryPop/panel/storyText"));
        Assert.Equal("03", GameObject.Find("rivalImg").GetComponent<Image>().sprite.name);
        Play.Do("tap closePopBtn", "tap 3/btn", "tap playBtn", "wait 1.1");
        Assert.Equal("VSMode3", Play.Scene);
        // Playing records the chosen level in lastmax.
        Assert.Equal(3, PlayerPrefs.GetInt("lastmax"));
    }

    [Fact]
    public void TheSpotWalksToANewlyUnlockedLevel()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefsX.SetIntArray("LVUnlocked", new[] { 1, 2, 3 });
        // lastmax 2 is below the highest unlocked level 3, and the spot starts from the saved
        // position 195, 420; half a second in, its y must lie between 420 and 570, and after three
        // seconds it must be exactly at level 3's place.
        PlayerPrefs.SetInt("lastmax", 2);
        PlayerPrefs.SetFloat("posx", 195f);
        PlayerPrefs.SetFloat("posy", 420f);
        Play.Restart("STList");
        Play.Do("wait 0.5");
        Vector3 halfway = GameObject.Find("spot").transform.position;
        Assert.True(halfway.y > 420f && halfway.y < 570f);
        Play.Do("wait 3");
        Assert.Equal(new Vector3(-205f, 570f, 0f), GameObject.Find("spot").transform.position);
    }

    [Fact]
    public void TheEventsListLoadsTheEventTapped()
    {
        Play.NewPlayer("STList");
        Play.Do("tap eventsBtn");
        Assert.Equal(("07", "Special Outlook Mixing", "Evelyn"), (Play.Text("buttons/7/number"), Play.Text("buttons/7/style"), Play.Text("buttons/7/girl")));
        Assert.Contains("Event7", Play.Do("tap buttons/7", "wait 1.1"));
    }

    [Fact]
    public void DraggingScrollsTheMapWithinItsLimitsAndNotUnderThePopup()
    {
        Play.NewPlayer("STList");
        // The short drag leaves the camera between the limits 0 and 8 after 0.2 seconds, while the
        // long drag ends held at 8.
        Play.Do("drag 540 1000 540 700", "wait 0.2");
        float y = Camera.main.transform.position.y;
        Assert.True(y > 0f && y < 8f);
        Play.Do("drag 540 1800 540 100", "wait 3");
        Assert.Equal(8f, Camera.main.transform.position.y);
        // With the popup open the downward drag is ignored; once the popup is closed the same drag
        // brings the camera back to 0.
        Play.Do("tap 1/btn", "drag 540 100 540 1800", "wait 3");
        Assert.Equal(8f, Camera.main.transform.position.y);
        Play.Do("tap closePopBtn", "drag 540 100 540 1800", "wait 3");
        Assert.Equal(0f, Camera.main.transform.position.y);
    }
}
