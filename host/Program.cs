using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The start: does Unity's part for the game in src/. It builds the scenes, runs frames at 60 a
/// second and reads lines from standard input: a button's method name, with a number where the
/// method takes one; "key Escape"; or "wait S" for S seconds of frames. After each line it prints
/// the scene, its active texts and images, and any URL opened.
/// </summary>
static class Program
{
    static void Main()
    {
        Console.WriteLine(Start());
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Run(line));
        }
    }

    /// <summary>
    /// A fresh start of the program, on the main menu.
    /// </summary>
    internal static string Start()
    {
        Engine.Restart();
        Scenes.Register();
        SceneManager.LoadScene("MainMenu");
        Frames(1);
        return State();
    }

    internal static string Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        if (words.Length == 0)
        {
            return "";
        }
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            Frames((int)Math.Round(seconds * 60));
            return State();
        }
        if (words[0] == "key" && words.Length == 2 && Enum.TryParse(words[1], out KeyCode key))
        {
            Input.held.Add(key);
        }
        else
        {
            // Only a button on screen can be pressed.
            var button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.method == words[0]);
            if (button == null)
            {
                return "No button " + words[0] + " here";
            }
            var method = button.target.GetType().GetMethod(button.method);
            bool takesNumber = method.GetParameters().Length == 1;
            int number = 0;
            if (takesNumber && (words.Length < 2 || !int.TryParse(words[1], out number)))
            {
                return words[0] + " takes a number";
            }
            Engine.Invoke(button.target, method, takesNumber ? new object[] { number } : null);
        }
        Frames(1);
        return State();
    }

    static void Frames(int count)
    {
        bool loaded = false;
        for (int i = 0; i < count && !Application.quitRequested; i++)
        {
            loaded = Engine.RunFrame();
            Input.held.Clear();
        }
        // A new scene is shown once its behaviours have started.
        if (loaded && !Application.quitRequested)
        {
            Engine.RunFrame();
        }
    }

    static string State()
    {
        var lines = new List<string> { "scene " + SceneManager.GetActiveScene().name };
        lines.AddRange(Object.FindObjectsOfType<Text>().Select(t => "text " + t.name + ": " + t.text));
        lines.AddRange(Object.FindObjectsOfType<Image>().Select(i => "image " + i.name + ": " + (i.sprite == null ? "none" : i.sprite.name) + " fill " + i.fillAmount.ToString("0.00", CultureInfo.InvariantCulture)));
        if (Application.openedURL != null)
        {
            lines.Add("url " + Application.openedURL);
            Application.openedURL = null;
        }
        if (Application.quitRequested)
        {
            lines.Add("quit");
        }
        return string.Join(Environment.NewLine, lines);
    }
}

/// <summary>
/// A button on screen: a typed line that names its method calls it on its target.
/// </summary>
class Button : MonoBehaviour
{
    public MonoBehaviour target;
    public string method;
}
