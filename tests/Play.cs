using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the host, as a user types it.
/// </summary>
static class Play
{
    /// <summary>
    /// A first launch, with its own empty settings file, on the main menu.
    /// </summary>
    public static string Launch()
    {
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        return Program.Start();
    }

    public static string Run(params string[] lines)
    {
        string shown = null;
        foreach (var line in lines)
        {
            shown = Program.Run(line);
        }
        return shown;
    }

    /// <summary>
    /// One frame.
    /// </summary>
    public static string Frame() => Program.Run("wait 0.017");

    public static string Open(string scene)
    {
        SceneManager.LoadScene(scene);
        return Frame();
    }

    public static string Scene => SceneManager.GetActiveScene().name;

    public static bool Shown(string name) => GameObject.Find(name) != null;

    public static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    public static T Find<T>() where T : Component => UnityEngine.Object.FindObjectsOfType<T>().Single();

    /// <summary>
    /// On the track selection's first track, Race: the race on track 0 has started.
    /// </summary>
    public static PlayerController StartRace()
    {
        Launch();
        Open("RacePathSelection");
        Run("RaceButton");
        Assert.Equal("Race", Scene);
        return Find<PlayerController>();
    }

    /// <summary>
    /// The answer button that holds the result of the question shown, or, when right is false,
    /// one that does not.
    /// </summary>
    public static string Answer(bool right)
    {
        var question = Text("questionText").Split(' ');
        int a = int.Parse(question[0]);
        int b = int.Parse(question[2]);
        string result = (question[1] == "+" ? a + b : a - b).ToString();
        return "AnswerButtonPressed " + Enumerable.Range(1, 3).First(i => (Text("answer" + i + "Text") == result) == right);
    }
}
