/*
 * Tests track locking, the result screen's payouts and unlocks, which finished races show an
 * in-house ad or an interstitial, and the in-house ad's countdown and buttons. Race counts are set
 * through the GameOverCount key, and console output is captured to count interstitial attempts.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class TrackAndResultTests
{
    [Fact]
    public void ALockedTrackCannotBeRacedAndAnUnlockedOneIsSavedAndRaced()
    {
        Play.Launch();
        PlayerPrefs.SetInt("IsRacePath1Unlocked", 1);
        Play.Open("RacePathSelection");
        // Previous from track 0 lands on a locked track, and two Nexts from there land on track 1,
        // unlocked above.
        Play.Run("PreviousButtonPressed");
        Assert.True(Play.Shown("pathNotUnlockedPanel"));
        Play.Run("RaceButton");
        Assert.Equal("RacePathSelection", Play.Scene);

        Play.Run("NextButtonPressed", "NextButtonPressed");
        Assert.False(Play.Shown("pathNotUnlockedPanel"));
        Play.Run("RaceButton");
        Assert.Equal("Race", Play.Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedRacePathNo"));
        Assert.Equal(1, RacePathList.selectedRacePath);
    }

    [Theory]
    [InlineData(1, 200, "You finished first!")]
    [InlineData(2, 100, "You finished second!")]
    [InlineData(4, 0, "You finished fourth.")]
    public void TheResultScreenPaysThePlacesRewardAndAWinUnlocksTheNextTrack(int place, int reward, string label)
    {
        Play.Launch();
        PlayerPrefs.SetInt("CurrentGold", 7);
        PlayerPrefs.SetInt("PlayerOrder", place);
        // Track 5 is selected, so only a first place unlocks track 6.
        RacePathList.selectedRacePath = 5;
        Play.Open("GameOver");

        // The 7 gold set beforehand is kept, and the reward is added to it.
        Assert.Equal(7 + reward, PlayerPrefs.GetInt("CurrentGold"));
        Assert.Equal(reward.ToString(), Play.Text("gainedGoldText"));
        Assert.Equal((7 + reward).ToString(), Play.Text("finalGoldText"));
        Assert.Equal(label, Play.Text("orderLabel"));
        Assert.Equal(place == 1, PlayerPrefs.GetInt("IsRacePath6Unlocked") == 1);
    }

    [Fact]
    public void EveryThirdFinishedRaceShowsAnInHouseAdAndTheOthersCallTheInterstitial()
    {
        Play.Launch();
        var console = Console.Out;
        var output = new StringWriter();
        // Output goes to a StringWriter so the interstitial log lines can be counted. The finally
        // block restores the console for later tests.
        Console.SetOut(output);
        try
        {
            for (int race = 1; race <= 6; race++)
            {
                Play.Open("GameOver");
                // Each opening of GameOver counts as a finished race, and only races 3 and 6 show
                // an in-house ad.
                Assert.Equal(race % 3 == 0, Play.Shown("flappyDandyAd") || Play.Shown("ultrabasketAd"));
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        // The main menu readied one interstitial: the first race shows it, the next find none.
        var calls = Regex.Matches(output.ToString(), "Interstitial shown|No interstitial was ready");
        // The four other races each try the interstitial, but only the first finds one ready.
        Assert.Equal(4, calls.Count);
        Assert.Equal("Interstitial shown", calls[0].Value);
        Assert.Equal("No interstitial was ready", calls[1].Value);
    }

    [Theory]
    [InlineData(3, 18, 13)]
    [InlineData(1, 5, 4)]
    public void TheInHouseAdCountsDownOffersItsExitFromThreeQuartersAndClosesAtZero(int images, int seconds, int exitFrom)
    {
        Play.Launch();
        // A count of 2 makes this opening the third race, which shows the in-house ad.
        PlayerPrefs.SetInt("GameOverCount", 2);
        Play.Open("GameOver");
        var manager = Play.Find<RalreliaAdManager>();
        var ad = manager.gameObject;
        // The ad is switched off and on around the trim so it restarts with the new image count.
        // That count sets the starting seconds, 18 for three images and 5 for one.
        ad.SetActive(false);
        manager.adImages = manager.adImages.Take(images).ToArray();
        ad.SetActive(true);
        Assert.Equal(seconds.ToString(), Play.Text("remainingTimeText"));

        int left = seconds;
        // The loop steps in half seconds. The 2 × seconds + 2 bound stops it if the ad never
        // closes.
        for (int half = 0; ad.activeSelf && half <= 2 * seconds + 2; half++)
        {
            Assert.Equal(left <= exitFrom, Play.Shown("exitButton"));
            Play.Run("wait 0.5");
            if (ad.activeSelf)
            {
                int now = int.Parse(Play.Text("remainingTimeText"));
                // In each half second, the count drops by at most one.
                Assert.InRange(now, left - 1, left);
                left = now;
            }
        }
        Assert.False(ad.activeSelf);
        // The last count seen before the ad closes is 1.
        Assert.Equal(1, left);
        Assert.False(Play.Shown("exitButton"));
    }

    [Fact]
    public void TheInHouseAdsPlayNowOpensTheAndroidLinkAndItsExitClosesIt()
    {
        Play.Launch();
        PlayerPrefs.SetInt("GameOverCount", 2);
        Play.Open("GameOver");
        var ad = Play.Find<RalreliaAdManager>();
        // Before the exit button appears, a quit press finds no button.
        Assert.StartsWith("No button", Play.Run("AdQuitButtonPressed"));

        Assert.Contains("url " + ad.appAndroidLink, Play.Run("PlayNowButtonPressed"));
        // After 6 s the countdown has passed the exit point, so the quit press closes the ad.
        Play.Run("wait 6");
        Play.Run("AdQuitButtonPressed");
        Assert.False(ad.gameObject.activeSelf);
    }
}
