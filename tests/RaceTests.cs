/*
 * Runs races on track 0 with Play.StartRace, either stepping frames or answering the question
 * panel. The tests check the result scene, the place and its gold, the speed boosts from answers,
 * how question numbers grow with the mount's difficulty, pausing, and the place shown on the map.
 * Positions reads each racer's x, and a larger x means further along the track.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
    /// <summary>
    /// The player comes first, so index 0 of Positions is always the player.
    /// </summary>
    static readonly string[] Racers = { "Player", "Opponent1", "Opponent2", "Opponent3", "Opponent4" };

    static float[] Positions() => Racers.Select(r => GameObject.Find(r).transform.position.x).ToArray();

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ARaceEndsOnTheResultScreenWithThePlaceAndItsGold(bool answering)
    {
        var player = Play.StartRace();
        int finishedBefore = 0;
        while (Play.Scene == "Race")
        {
            // The count is read before each step, so once the scene leaves Race it holds the value
            // from the last Race frame.
            finishedBefore = player.howManyOpponentsFinishedBeforePlayer;
            if (answering && Play.Shown("questionPanel"))
            {
                Play.Run(Play.Answer(true));
            }
            else
            {
                Play.Frame();
            }
        }

        Assert.Equal("GameOver", Play.Scene);
        int place = PlayerPrefs.GetInt("PlayerOrder");
        // The place is one more than the number of opponents that finished ahead, e.g. two ahead
        // gives third.
        Assert.Equal(finishedBefore + 1, place);
        var track = RacePathList.racePathList[0];
        // Places 4 and 5 earn nothing. For example, place 2 picks index 1, the second-place
        // reward.
        int reward = new[] { track.RacePathRewardForFirst, track.RacePathRewardForSecond, track.RacePathRewardForThird, 0, 0 }[place - 1];
        // Launch starts an empty settings file, so the saved gold is this race's reward alone.
        Assert.Equal(reward, PlayerPrefs.GetInt("CurrentGold"));
        Assert.Equal(reward.ToString(), Play.Text("gainedGoldText"));
        if (!answering)
        {
            // Without answers, the player never wins.
            Assert.True(place > 1);
        }
    }

    [Fact]
    public void ARightAnswerBoostsForTheEffectTimeAQuickerOneMoreAndAWrongOneNot()
    {
        var player = Play.StartRace();
        float baseSpeed = player.selectedMountDefaultSpeed;
        Assert.Equal(2.5f, player.selectedMountQuestionEffectTime);

        Play.Run(Play.Answer(true));
        float quickBonus = player.selectedMountDefaultSpeed - baseSpeed;
        Assert.True(quickBonus > 0);
        // At 2.4 s into the 2.5 s effect, the boost still holds and no question is shown. By 2.6 s
        // the boost has ended and a new question has appeared.
        Play.Run("wait 2.4");
        Assert.Equal(baseSpeed + quickBonus, player.selectedMountDefaultSpeed);
        Assert.False(Play.Shown("questionPanel"));
        Play.Run("wait 0.2");
        Assert.Equal(baseSpeed, player.selectedMountDefaultSpeed, 5);
        Assert.True(Play.Shown("questionPanel"));

        // Waiting 3 s before answering still earns a positive bonus, but one strictly smaller than
        // the quick answer's.
        Play.Run("wait 3", Play.Answer(true));
        float slowBonus = player.selectedMountDefaultSpeed - baseSpeed;
        Assert.InRange(slowBonus, 0.0001f, quickBonus - 0.0001f);
        Play.Run("wait 2.6");

        // A wrong answer adds no speed, yet it still hides the panel for the effect time.
        Play.Run(Play.Answer(false));
        Assert.Equal(baseSpeed, player.selectedMountDefaultSpeed, 5);
        Play.Run("wait 2.4");
        Assert.False(Play.Shown("questionPanel"));
        Play.Run("wait 0.2");
        Assert.True(Play.Shown("questionPanel"));
    }

    [Fact]
    public void QuestionNumbersGrowWithTheMountsDifficulty()
    {
        // Answers three questions wrongly, waiting in 0.5 s steps for each next panel, and returns
        // the largest operand seen. Each question reads "a op b".
        int Largest()
        {
            int largest = 0;
            for (int i = 0; i < 3; i++)
            {
                var words = Play.Text("questionText").Split(' ');
                largest = new[] { largest, int.Parse(words[0]), int.Parse(words[2]) }.Max();
                Play.Run(Play.Answer(false));
                while (!Play.Shown("questionPanel") && Play.Scene == "Race")
                {
                    Play.Run("wait 0.5");
                }
            }
            return largest;
        }
        Play.StartRace();
        Assert.InRange(Largest(), 1, 10);

        Play.Launch();
        // The mount is chosen before the track selection opens, so the race starts on it.
        PlayerPrefs.SetInt("SelectedMount", 15);
        Play.Open("RacePathSelection");
        Play.Run("RaceButton");
        // Pejotte is given difficulty 10; tier H's limits make it 9.
        Assert.Equal(9, Play.Find<PlayerController>().selectedMountQuestionDifficulty);
        // At difficulty 9, every operand seen stays between 11 and 90, above the first race's 1 to
        // 10.
        Assert.InRange(Largest(), 11, 90);
    }

    [Fact]
    public void PauseStopsEveryRacerAndASecondPressLetsThemGoOn()
    {
        Play.StartRace();
        // One second of racing lets everyone move before the pause.
        Play.Run("wait 1", "PauseButtonPressed");
        var paused = Positions();
        Play.Run("wait 1");
        Assert.Equal(paused, Positions());

        Play.Run("PauseButtonPressed", "wait 1");
        // Zip pairs each racer's current x with its paused x, and every racer must have moved
        // forward.
        Assert.All(Positions().Zip(paused), p => Assert.True(p.First > p.Second));
    }

    [Fact]
    public void TheMapShowsThePlayersPlaceAmongTheRacers()
    {
        Play.StartRace();
        foreach (var seconds in new[] { "1", "4", "10", "20" })
        {
            // Paused, every racer stands still while the map counts.
            Play.Run("wait " + seconds, "PauseButtonPressed");
            var x = Positions();
            // The place is 5 minus the opponents behind the player. Being ahead of three gives "2
            // / 5".
            Assert.Equal(5 - x.Skip(1).Count(o => x[0] > o) + " / 5", Play.Text("raceOrderText"));
            Play.Run("PauseButtonPressed");
        }
    }
}
