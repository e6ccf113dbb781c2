/*
 * Builds the game's scenes and the assets its scripts load. Register puts blank placeholder
 * prefabs, sprites and sound clips into Resources under the paths the scripts ask for, then gives
 * SceneManager one builder per scene name, which runs later when that scene loads. The builders
 * share the canvas field: Common sets it to a fresh Canvas, and the helpers that follow put UI
 * under it, so Common has to run before any helper that is given canvas. Wire and Buttons name UI
 * objects after a script's fields and methods, and the host finds and presses buttons by those
 * method names.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The scenes and assets that the Unity project holds: objects carry the scripts, their public
/// fields wired as the Inspector would, UI objects named after the fields that they fill. All art
/// and sound is a blank placeholder.
/// </summary>
static class Scenes
{
    /// <summary>
    /// Holds the previous scene's canvas until the next call to Common replaces it.
    /// </summary>
    static Transform canvas;

    internal static void Register()
    {
        // Distinct makes one prefab per class even when several mounts share that class.
        foreach (var mountClass in MountList.mountList.Select(m => m.MountClass).Distinct())
        {
            Prefab("HorsePrefabs/Horse" + mountClass);
        }
        foreach (var riderClass in RiderList.riderList.Select(r => r.RiderClass).Distinct())
        {
            Prefab("RiderPrefabs/Rider" + riderClass);
        }
        // Each race path's icon, the two sound sprites, and three images per ad, for example
        // "Ads/flappyDandyAd1" to "Ads/flappyDandyAd3".
        foreach (var path in RacePathList.racePathList.Select(p => "Paths/Icons/" + p.RacePathName)
            .Concat(new[] { "Sprites/SoundOn", "Sprites/SoundOff" })
            .Concat(new[] { "flappyDandyAd", "ultrabasketAd" }.SelectMany(ad => new[] { 1, 2, 3 }.Select(i => "Ads/" + ad + i))))
        {
            // Register replaces the blank name with the last part of the path, for example
            // "SoundOn".
            Resources.Register(path, new Sprite("", 1, 1));
        }
        Resources.Register("Sprites/Background", new Sprite("", 4, 3));
        foreach (var sound in new[] { "Garage", "Market", "Quit" })
        {
            // A length of 0.5 keeps AudioSource.isPlaying true for 30 frames after Play, at 60
            // frames a second.
            Resources.Register("Sounds/" + sound, new AudioClip { length = 0.5f });
        }

        // Each builder runs inside Engine.Build, so behaviours added in it wake only after the
        // whole scene exists.
        SceneManager.Register("MainMenu", MainMenu);
        SceneManager.Register("Garage", Garage);
        SceneManager.Register("Market", Market);
        SceneManager.Register("RacePathSelection", RacePathSelection);
        SceneManager.Register("Race", Race);
        SceneManager.Register("GameOver", GameOver);
    }

    static void MainMenu()
    {
        Common(null);
        var menu = Add<MainMenuManager>("MainMenuManager", null);
        menu.muteConditionSprites = new[] { Resources.Load("Sprites/SoundOn") as Sprite, Resources.Load("Sprites/SoundOff") as Sprite };
        var sound = Add<SoundManager>("SoundManager", null);
        // One AudioSource per clip on the SoundManager's object, in the order Garage, Market,
        // Quit.
        sound.audioSources = new[] { "Garage", "Market", "Quit" }.Select(name =>
        {
            var source = sound.gameObject.AddComponent<AudioSource>();
            source.clip = Resources.Load("Sounds/" + name) as AudioClip;
            return source;
        }).ToArray();
        menu.soundManager = sound;
        Wire(menu, canvas);
        Buttons(menu, canvas, "GoToGarage", "GoToMarket", "QuitGame", "MuteConditionButtonPressed");
    }

    static void Garage()
    {
        Common(null);
        var garage = Wire(Add<GarageManager>("GarageManager", null), canvas);
        Buttons(garage, canvas, "NextButtonPressed", "PreviousButtonPressed", "SelectButton", "RaceButton", "MarketButton", "HomeButtonPressed");
    }

    static void Market()
    {
        Common(null);
        var market = Add<MarketManager>("MarketManager", null);
        // These fields are set before Wire, which fills only fields that are still null.
        market.equipedIndicator = Label("equipedIndicator", "Owned", canvas).gameObject;
        market.buyButton = Button(market, "BuyButton", "buyButton", canvas);
        Wire(market, canvas);
        Buttons(market, canvas, "NextButtonPressed", "PreviousButtonPressed", "MainMenuButton");
    }

    static void RacePathSelection()
    {
        Common(null);
        var selection = Add<RacePathSelectionManager>("RacePathSelectionManager", null);
        selection.pathNotUnlockedPanel = Label("pathNotUnlockedPanel", "Locked", canvas).gameObject;
        Wire(selection, canvas);
        Buttons(selection, canvas, "NextButtonPressed", "PreviousButtonPressed", "RaceButton", "AIRaceButton", "GarageButton", "HomeButtonPressed");
    }

    /// <summary>
    /// GameManager first, as the controllers find it in their Start; the player before the map,
    /// whose Start places the racers; the main camera is the player's child 0, so that it follows
    /// the player and the mount becomes child 1.
    /// </summary>
    static void Race()
    {
        var gameManager = Add<GameManager>("GameManager", null);
        var player = new GameObject("Player");
        Common(player.transform);
        // The player sits at the origin, so the camera that Common made under it keeps a local
        // position of (0, 0, -10).
        var playerController = player.AddComponent<PlayerController>();
        gameManager.playerController = playerController;
        Buttons(gameManager, canvas, "PauseButtonPressed");

        // The question texts and answer buttons sit under this panel, so deactivating it hides
        // them from FindObjectsOfType and from the host's button lookup.
        var questionPanel = Make("questionPanel", canvas);
        var questionManager = Wire(Add<QuestionManager>("QuestionManager", null), questionPanel.transform);
        questionManager.playerController = playerController;
        for (int i = 1; i <= 3; i++)
        {
            // All three buttons call the same method; the host presses the first one it finds, so
            // the typed number picks the answer, not the button.
            Button(questionManager, "AnswerButtonPressed", "answer" + i + "Button", questionPanel.transform);
        }
        playerController.questionManager = questionManager;
        playerController.questionPanel = questionPanel;

        var map = Wire(Add<MapController>("MapController", null), canvas);
        map.player = player;
        map.RaceLine = (RectTransform)Make("RaceLine", canvas).transform;
        map.playerPoint = (RectTransform)Make("playerPoint", map.RaceLine).transform;
        for (int i = 1; i <= 4; i++)
        {
            // Made under RaceLine and kept in no field here.
            Make("OpponentPoint" + i, map.RaceLine);
        }
        map.gameObject.AddComponent<OpponentManager>().mapController = map;
    }

    static void GameOver()
    {
        Common(null);
        var score = Add<ScoreManager>("ScoreManager", null);
        score.flappyDandyAd = Ad("flappyDandyAd");
        score.ultrabasketAd = Ad("ultrabasketAd");
        Wire(score, canvas);
        Buttons(score, canvas, "MainMenuButton", "RaceButton");
    }

    /// <summary>
    /// An in-house ad, inactive until ScoreManager shows it.
    /// </summary>
    static GameObject Ad(string name)
    {
        var ad = Make(name, canvas);
        // Deactivated before its script is added, so RalreliaAdManager is not live and wakes only
        // when the ad is activated.
        ad.SetActive(false);
        var manager = Wire(ad.AddComponent<RalreliaAdManager>(), ad.transform);
        manager.adImages = new[] { 1, 2, 3 }.Select(i => Resources.Load("Ads/" + name + i) as Sprite).ToArray();
        manager.exitButton = Button(manager, "AdQuitButtonPressed", "exitButton", ad.transform);
        // As a child of the ad, the exit button stays hidden even after the ad shows, until it is
        // activated itself.
        manager.exitButton.SetActive(false);
        Buttons(manager, ad.transform, "PlayNowButtonPressed");
        return ad;
    }

    /// <summary>
    /// The main camera, under cameraParent where one is given, a background stretched over its
    /// view, and the canvas for the UI.
    /// </summary>
    static void Common(Transform cameraParent)
    {
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0f, 0f, -10f);
        // The parent setter keeps the world position, so the camera stays at z -10 whether it has
        // a parent or not.
        camera.transform.parent = cameraParent;
        var background = new GameObject("Background");
        background.AddComponent<SpriteRenderer>().sprite = Resources.Load("Sprites/Background") as Sprite;
        background.AddComponent<ResizeSpriteToScreen>();
        canvas = Make("Canvas", null).transform;
    }

    static void Prefab(string path)
    {
        // Register names the prefab after the last part of its path and takes it out of the scene,
        // so it gets no frames until Instantiate copies it.
        var prefab = new GameObject("");
        prefab.AddComponent<SpriteRenderer>().sprite = new Sprite(path.Substring(path.LastIndexOf('/') + 1), 1, 1);
        prefab.AddComponent<Animator>();
        Resources.Register(path, prefab);
    }

    static GameObject Make(string name, Transform parent)
    {
        // Passing typeof(RectTransform) gives the object a RectTransform, as the map code casts
        // its transforms to that type.
        var made = new GameObject(name, typeof(RectTransform));
        made.transform.parent = parent;
        return made;
    }

    static T Add<T>(string name, Transform parent) where T : Component, new() => Make(name, parent).AddComponent<T>();

    static Text Label(string name, string text, Transform parent)
    {
        var label = Add<Text>(name, parent);
        label.text = text;
        return label;
    }

    static GameObject Button(MonoBehaviour target, string method, string name, Transform parent)
    {
        // The object's name can differ from its method; the host matches only on the method.
        var button = Add<Button>(name, parent);
        button.target = target;
        button.method = method;
        return button.gameObject;
    }

    static void Buttons(MonoBehaviour target, Transform parent, params string[] methods)
    {
        foreach (var method in methods)
        {
            // Each object is named after the method it calls, for example "GoToGarage".
            Button(target, method, method, parent);
        }
    }

    /// <summary>
    /// Fills the behaviour's empty Text and Image fields with new UI objects named after them.
    /// </summary>
    static T Wire<T>(T behaviour, Transform parent) where T : MonoBehaviour
    {
        // typeof(T) is the type given by the caller, and only its public fields are looked at; a
        // field already set is kept, and a field of any other type is skipped.
        foreach (var field in typeof(T).GetFields().Where(f => f.GetValue(behaviour) == null))
        {
            if (field.FieldType == typeof(Text))
            {
                // For example, a null field questionText gets a new Text named "questionText"
                // under parent.
                field.SetValue(behaviour, Add<Text>(field.Name, parent));
            }
            else if (field.FieldType == typeof(Image))
            {
                field.SetValue(behaviour, Add<Image>(field.Name, parent));
            }
        }
        return behaviour;
    }
}
