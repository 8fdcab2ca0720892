// The engine's part, done in code: builds the scene that the engine would load, fills the
// [SerializeField] fields as the scene file would, sends Awake, OnEnable and Start, routes typed
// commands to the buttons, runs a frame after each and prints what is on screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ScriptableEvents;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

public class Scene
{
    /// <summary>
    /// Instance members of any access level, so that Send reaches private Awake or Start methods
    /// and Set reaches private serialized fields.
    /// </summary>
    private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    /// <summary>
    /// Index i names corner i both ways: lower-cased it picks the filler field (index 1, "NE",
    /// becomes "neValue"), and Screen prints it before the text of Corners[i].
    /// </summary>
    private static readonly string[] CornerNames = { "NW", "NE", "SE", "SW" };

    /// <summary>
    /// One game screen: its object, logic, filler and the text boxes the filler writes into, which
    /// are the only place Screen reads the numbers from.
    /// </summary>
    public class Game
    {
        public readonly GameObject Object;
        public readonly GameLogic Logic = new GameLogic();
        public readonly GameFiller Filler = new GameFiller();
        public readonly TextMeshProUGUI[] Corners = Texts(4);
        public readonly TextMeshProUGUI[] Labels;

        public Game(string name, int labels)
        {
            Object = new GameObject(name);
            // Made inactive before any component gets a message, so the screen lists no game until
            // one is switched on.
            Object.SetActive(false);
            // The normal game is built with no labels and the order game with four, and Screen
            // prints the order part only when there are labels.
            Labels = Texts(labels);
            for (var i = 0; i < Corners.Length; i++)
                Set(Filler, CornerNames[i].ToLower() + "Value", Corners[i]);
            Set(Filler, "numbers", Labels);
            // The logic reaches its filler only through this field.
            Set(Logic, "gf", Filler);
        }
    }

    public readonly GameObject splash = new GameObject("Splash");
    public readonly GameObject credits = new GameObject("Credits");
    public readonly AudioSource audio = new AudioSource();
    public readonly Game normalGame = new Game("Normal game", 0);
    public readonly Game orderGame = new Game("Order game", 4);
    public readonly SplashController splashController = new SplashController();
    public readonly CreditsController creditsController = new CreditsController();
    public readonly MuteAudio muteAudio = new MuteAudio();
    public readonly RateApp rateApp = new RateApp();
    public readonly WatchVideo watchVideo = new WatchVideo();
    public readonly GameDisplayer displayer = new GameDisplayer();
    public readonly GameEvent gameEvent = new GameEvent();
    public readonly GameEventListener listener = new GameEventListener();
    /// <summary>
    /// Keyed by the whole trimmed line, so two-word commands such as "sound on" match here before
    /// any word split is used.
    /// </summary>
    private readonly Dictionary<string, Action> clicks;

    public Scene()
    {
        // Set before any component gets a message; the rate test expects the store address to
        // carry exactly this id.
        Application.identifier = "com.example.quadrants";
        Set(splashController, "child", splash);
        Set(creditsController, "child", credits);
        Set(muteAudio, "audioSource", audio);
        Set(displayer, "normalGame", normalGame.Object);
        Set(displayer, "orderGame", orderGame.Object);
        listener.Event = gameEvent;
        listener.Response = new UnityEvent();
        // The listener's response shows the chosen game, so "play" raises the event and the event
        // reaches the displayer through this listener.
        listener.Response.AddListener(displayer.ShowGame);
        clicks = new Dictionary<string, Action>
        {
            ["ok"] = splashController.Hide,
            ["credits"] = creditsController.Show,
            ["back"] = creditsController.Hide,
            ["sound on"] = () => muteAudio.UnMute(true),
            ["sound off"] = () => muteAudio.UnMute(false),
            ["rate"] = rateApp.Rate,
            ["video"] = watchVideo.ShowVideo,
            ["watch"] = watchVideo.Watch,
            ["reward"] = watchVideo.ShowRewardedVideo,
            ["normal"] = displayer.SetNormalGame,
            ["order"] = displayer.SetOrderGame,
            ["play"] = gameEvent.Raise,
        };
        // The order of this array is the order in which every message below is sent.
        var components = new MonoBehaviour[] { splashController, creditsController, muteAudio, rateApp, watchVideo,
            displayer, normalGame.Logic, normalGame.Filler, orderGame.Logic, orderGame.Filler, listener };
        foreach (var component in components)
        {
            Send(component, "Awake");
            // Each component gets Awake and then OnEnable before the next component gets its
            // Awake.
            Send(component, "OnEnable");
        }
        // A second loop, so every component has had Awake and OnEnable before any Start runs.
        foreach (var component in components)
            Send(component, "Start");
    }

    /// <summary>
    /// Sends an engine message, such as Awake, to a component that has a method of that name.
    /// </summary>
    public static void Send(MonoBehaviour component, string message)
    {
        // Type.EmptyTypes matches only a parameterless method, and the null-conditional call makes
        // a component without that method a no-op.
        component.GetType().GetMethod(message, Members, Type.EmptyTypes)?.Invoke(component, null);
    }

    private static void Set(object component, string field, object value)
    {
        var type = component.GetType();
        // GetField does not return private fields declared on a base class, so the walk goes up
        // the base types until one declares the name; the name must exist somewhere in that chain.
        while (type.GetField(field, Members) == null)
            type = type.BaseType;
        type.GetField(field, Members).SetValue(component, value);
    }

    private static TextMeshProUGUI[] Texts(int count)
    {
        // Each box is a separate object with null text, which Screen prints as "-".
        return Enumerable.Range(0, count).Select(i => new TextMeshProUGUI()).ToArray();
    }

    /// <summary>
    /// One click, then one frame and the screen. Returns false on quit.
    /// </summary>
    public bool Command(string line)
    {
        line = line.Trim();
        if (line == "quit")
            return false;
        // Split on single spaces: "roll 3" gives ["roll", "3"], but "roll  3" gives three words
        // and ends up in the help text.
        var words = line.Split(' ');
        if (clicks.TryGetValue(line, out var click))
            click();
        else if (words.Length == 2 && words[0] == "roll" && int.TryParse(words[1], out var difficulty))
            Roll(difficulty);
        else
            Console.WriteLine("Commands: " + string.Join(", ", clicks.Keys) + ", roll N (0 EASY .. 4 IMPOSSIBLE), quit");
        // A frame runs after every line, even an unknown one, so coroutines started by a click
        // advance one step before the screen is printed.
        MonoBehaviour.RunFrame();
        Console.WriteLine(Screen());
        return true;
    }

    private void Roll(int difficulty)
    {
        // Looks for the first active game, normal before order; the difficulty is passed on
        // unchecked.
        var shown = new[] { normalGame, orderGame }.FirstOrDefault(game => game.Object.activeSelf);
        if (shown == null)
            Console.WriteLine("No game on screen: choose normal or order, then play.");
        else
            shown.Logic.GenerateRandom(difficulty);
    }

    /// <summary>
    /// Builds the screen line by line, splash and credits only while active, then sound, then one
    /// line per active game, such as "Normal game:  NW 7  NE -  SE 3  SW 12".
    /// </summary>
    public string Screen()
    {
        var screen = new List<string>();
        if (splash.activeSelf)
            screen.Add("[Splash: welcome! type ok]");
        if (credits.activeSelf)
            screen.Add("[Credits: type back]");
        screen.Add("Sound " + (audio.mute ? "off" : "on"));
        foreach (var game in new[] { normalGame, orderGame }.Where(game => game.Object.activeSelf))
            screen.Add(game.Object.name + ":" + string.Concat(game.Corners.Select((text, i) => "  " + CornerNames[i] + " " + (text.text ?? "-")))
                + (game.Labels.Length > 0 ? "  order " + string.Join(" ", game.Labels.Select(label => label.text ?? "-")) : ""));
        return string.Join(Environment.NewLine, screen);
    }
}
