/*
 * Drives a whole Scene as a user would by typing commands into Command, then checks the printed
 * screen with regular expressions instead of reading component fields. Type swaps the console
 * writer for the length of one batch of commands, so each assertion sees only the output of those
 * commands. Most tests build a fresh Scene, whose constructor sends Awake, OnEnable and Start
 * again. The console and the PlayerPrefs.txt file in the working folder are shared between tests,
 * which is why parallel runs are turned off below.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The tests read the console and the PlayerPrefs file, so none runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// Groups 1 to 4 hold the NW, NE, SE and SW numbers in that order.
    /// </summary>
    private const string Corners = @"NW (\d+)  NE (\d+)  SE (\d+)  SW (\d+)";

    /// <summary>
    /// Types each line into the scene as a user would and returns what the console shows.
    /// </summary>
    private static string Type(Scene scene, params string[] lines)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            foreach (var line in lines)
                scene.Command(line);
        }
        finally
        {
            // Restored in finally, so a throwing command does not leave later tests writing into
            // this writer.
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void ARoundDrawsEachCornerFromItsDifficultysPoolsAndShufflesTheOrderLabels()
    {
        MapStruct easy = new MapStructEasy(), normal = new MapStructNormal(), hard = new MapStructHard();
        // Index is the difficulty: 0 easy only, 1 easy or normal, 2 normal, 3 normal or hard, 4
        // hard only.
        var pools = new[] { new[] { easy }, new[] { easy, normal }, new[] { normal }, new[] { normal, hard }, new[] { hard } };
        var quadrants = new Func<MapStruct, int[]>[] { pool => pool.NW, pool => pool.NE, pool => pool.SE, pool => pool.SW };
        var scene = new Scene();
        // The order game goes on screen first, so each roll reaches it and the label groups exist.
        Type(scene, "order", "play");
        for (var difficulty = 0; difficulty < pools.Length; difficulty++)
        {
            var drawnFrom = new HashSet<MapStruct>();
            // Forty rounds per difficulty give each allowed pool a chance to appear; the check
            // after the loop requires that every one of them does.
            for (var round = 0; round < 40; round++)
            {
                var shown = Regex.Match(Type(scene, "roll " + difficulty), "Order game:  " + Corners + @"  order (\d) (\d) (\d) (\d)");
                Assert.True(shown.Success);
                for (var quadrant = 0; quadrant < 4; quadrant++)
                {
                    var number = int.Parse(shown.Groups[quadrant + 1].Value);
                    // Single fails unless the shown number lies in that quadrant of exactly one
                    // map, so a number found in no pool or in two pools fails the test.
                    var pool = new[] { easy, normal, hard }.Single(map => quadrants[quadrant](map).Contains(number));
                    Assert.Contains(pool, pools[difficulty]);
                    drawnFrom.Add(pool);
                }
                // Groups.Values starts with the whole match, so Skip(5) leaves the four labels;
                // sorted to "1234", they must be 1 to 4, each appearing once.
                Assert.Equal("1234", string.Concat(shown.Groups.Values.Skip(5).Select(label => label.Value).Order()));
            }
            Assert.Equal(pools[difficulty].Length, drawnFrom.Count);
        }

        var last = Regex.Match(Type(scene, "roll 4"), Corners).Value;
        // Difficulty 5 lies past the pools, and the corners must stay as they were after the roll
        // at 4.
        Assert.Equal(last, Regex.Match(Type(scene, "roll 5"), Corners).Value);
        // After switching, the normal game's line must end right after the SW number with no order
        // part; (?m) and \r? let $ work with either line ending.
        Assert.Matches("(?m)^Normal game:  " + Corners + "\r?$", Type(scene, "normal", "play", "roll 0"));
    }

    [Fact]
    public void ExactlyTheChosenGameIsShown()
    {
        var scene = new Scene();
        Assert.DoesNotContain(" game:", scene.Screen());
        Type(scene, "order");
        var shown = Type(scene, "play");
        Assert.Contains("Order game:", shown);
        Assert.DoesNotContain("Normal game:", shown);
        Type(scene, "normal");
        shown = Type(scene, "play");
        Assert.Contains("Normal game:", shown);
        Assert.DoesNotContain("Order game:", shown);
    }

    [Fact]
    public void AnEventCallsEachRegisteredListenerOnceAndNoneThatUnregistered()
    {
        var scene = new Scene();
        var responses = 0;
        // Added on top of the displayer's response, so the count reflects only this listener's
        // calls.
        scene.listener.Response.AddListener(() => responses++);
        scene.gameEvent.RegisterListener(scene.listener);
        scene.gameEvent.Raise();
        // One raise after this registration must give one call, not one per registration.
        Assert.Equal(1, responses);
        Scene.Send(scene.listener, "OnDisable");
        Type(scene, "play");
        // Once the listener has had OnDisable, "play" must not reach it again.
        Assert.Equal(1, responses);
    }

    [Fact]
    public void TheSplashShowsAtTheFirstStartOnly()
    {
        // With no saved preferences this is a first start, and the last line checks that a new
        // Scene, reading the same file, no longer shows the splash.
        File.Delete("PlayerPrefs.txt");
        var scene = new Scene();
        Assert.Contains("Splash", scene.Screen());
        Assert.DoesNotContain("Splash", Type(scene, "ok"));
        Assert.DoesNotContain("Splash", new Scene().Screen());
    }

    [Fact]
    public void CreditsAreHiddenAtStartThenShownAndHidden()
    {
        var scene = new Scene();
        Assert.DoesNotContain("Credits", scene.Screen());
        Assert.Contains("Credits", Type(scene, "credits"));
        Assert.DoesNotContain("Credits", Type(scene, "back"));
    }

    [Fact]
    public void SoundIsMutedAtStartThenOnAndOff()
    {
        var scene = new Scene();
        Assert.Contains("Sound off", scene.Screen());
        Assert.Contains("Sound on", Type(scene, "sound on"));
        Assert.Contains("Sound off", Type(scene, "sound off"));
    }

    [Fact]
    public void RateOpensTheStorePageOfTheAppsId()
    {
        // The store address is built from the identifier that Scene sets before any message.
        Assert.Contains("Opening market://details?id=com.example.quadrants", Type(new Scene(), "rate"));
    }

    [Fact]
    public void VideosAreShownInTestModeAndTheRewardIsLogged()
    {
        var scene = new Scene();
        // The ad line appears only after Initialize has run, and says "a test ad" only in test
        // mode, so the scene's setup must have done both.
        Assert.Contains("Ad: showing a test ad", Type(scene, "video"));
        Assert.Contains("Ad: showing a test ad", Type(scene, "watch"));
        Assert.Contains("Video completed", Type(scene, "reward"));
    }
}
