/*
 * Drives the main menu through the Play helper and the Program host, checking that the mute
 * setting is saved and survives a restart, that menu buttons act only after a short delay, that
 * Escape quits, and that the background is scaled to fill the camera view. Each test starts from
 * Play.Launch, which gives it a fresh, empty settings file.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void FirstLaunchStoresMuteOffAndTheMuteButtonHoldsAfterARestart()
    {
        Play.Launch();
        Assert.True(PlayerPrefs.HasKey("MuteCondition"));
        Assert.Equal(0, PlayerPrefs.GetInt("MuteCondition"));
        // The button image is read after a short wait, by which time the menu shows the stored off
        // setting.
        Assert.Contains("image muteButtonImage: SoundOn", Play.Run("wait 0.1"));

        Assert.Contains("image muteButtonImage: SoundOff", Play.Run("MuteConditionButtonPressed"));
        Assert.All(Play.Find<SoundManager>().audioSources, a => Assert.True(a.mute));

        // Program.Start, unlike Play.Launch, keeps the same PlayerPrefs path, so this restart
        // reads the muted setting saved by the press above.
        var restarted = Program.Start();
        Assert.Contains("image muteButtonImage: SoundOff", restarted);
        Assert.All(Play.Find<SoundManager>().audioSources, a => Assert.True(a.mute));
        Assert.Contains("image muteButtonImage: SoundOn", Play.Run("MuteConditionButtonPressed"));
        Assert.Equal(0, PlayerPrefs.GetInt("MuteCondition"));
    }

    [Theory]
    [InlineData("GoToGarage", "Garage")]
    [InlineData("GoToMarket", "Market")]
    [InlineData("QuitGame", null)]
    public void AMenuButtonActsOnlyOnceItsSoundHasEnded(string button, string scene)
    {
        Play.Launch();
        // Nothing happens within 0.4 s of the press. With the 0.2 s wait below, the action must
        // land after 0.4 s and by 0.6 s.
        Assert.DoesNotContain("quit", Play.Run(button, "wait 0.4"));
        Assert.Equal("MainMenu", Play.Scene);

        var after = Play.Run("wait 0.2");
        if (scene == null)
        {
            Assert.EndsWith("quit", after);
        }
        else
        {
            Assert.Equal(scene, Play.Scene);
        }
    }

    [Fact]
    public void EscapeQuits()
    {
        Play.Launch();
        Assert.EndsWith("quit", Play.Run("key Escape"));
    }

    [Fact]
    public void TheBackgroundCoversTheCameraView()
    {
        Play.Launch();
        var background = GameObject.Find("Background");
        var size = background.GetComponent<SpriteRenderer>().sprite.bounds.size;
        float viewHeight = Camera.main.orthographicSize * 2f;
        // With orthographicSize 5, the view height is 10, so the sprite height times its y scale
        // must be 10 to three decimals. The width then follows the screen aspect, e.g. 10 × 16/9.
        Assert.Equal(viewHeight, background.transform.localScale.y * size.y, 3);
        Assert.Equal(viewHeight * Screen.width / Screen.height, background.transform.localScale.x * size.x, 3);
    }
}
