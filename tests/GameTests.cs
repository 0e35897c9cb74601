using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: the engine stand-in's state and ScoreController.score are static.
public class GameTests
{
    /// <summary>
    /// The rest position is set before AddComponent, because adding the component already sends
    /// Awake and OnEnable.
    /// </summary>
    static CameraShake MakeCamera(Vector3 rest)
    {
        var camera = new GameObject("Camera");
        camera.transform.localPosition = rest;
        return camera.AddComponent<CameraShake>();
    }

    [Fact]
    public void CameraShakesWithinAmountThenSettlesAtRest()
    {
        var rest = new Vector3(1, 2, 3);
        var shake = MakeCamera(rest);
        shake.shakeDuration = 0.3f;
        shake.shakeAmount = 0.5f;
        PlayerLoop.Frame(0.25f);
        Assert.InRange((shake.transform.localPosition + rest * -1).magnitude, 0, 0.5f);
        PlayerLoop.Frame(0.25f);
        PlayerLoop.Frame(0.25f);
        // By now 0.75 s has passed, past the duration. The camera must be exactly back at rest,
        // and the duration must have been clamped to 0 rather than left negative.
        Assert.Equal(rest, shake.transform.localPosition);
        Assert.Equal(0, shake.shakeDuration);
        shake.gameObject.SetActive(false);
    }

    [Fact]
    public void CameraSettlesWhereItWasWhenEnabledAgain()
    {
        var shake = MakeCamera(new Vector3(1, 2, 3));
        shake.gameObject.SetActive(false);
        shake.transform.localPosition = new Vector3(4, 5, 6);
        // Reactivating sends OnEnable, and Start has not run yet. The expected resting point is
        // therefore (4, 5, 6), where the camera stood when enabled, not the (1, 2, 3) it had when
        // added.
        shake.gameObject.SetActive(true);
        PlayerLoop.Frame(0.1f);
        Assert.Equal(new Vector3(4, 5, 6), shake.transform.localPosition);
        shake.gameObject.SetActive(false);
    }

    [Fact]
    public void UniformOfSavedPlayerGoesOnMaterialSlotTwo()
    {
        PlayerPrefs.SetInt("CurrentPlayer", 1);
        var keeper = new GameObject("Keeper");
        keeper.AddComponent<SkinnedMeshRenderer>().materials = new[] { new Material(), new Material(), new Material() };
        var uniform = keeper.AddComponent<GoalKeeeperUniform>();
        uniform._GoalKeeprMesh = keeper;
        // With saved player 1 and two textures, index 1 is the last one. It is expected on
        // material slot 2, not slot 1.
        uniform._UniformMetrials = new[] { new Texture(), new Texture() };
        PlayerLoop.Frame(0.1f);
        Assert.Same(uniform._UniformMetrials[1], keeper.GetComponent<SkinnedMeshRenderer>().materials[2].mainTexture);
        keeper.SetActive(false);
    }

    [Fact]
    public void SetAllObectsHidesAndShowsHitTails()
    {
        var logic = new GameObject("Game").AddComponent<MainLogicinGame>();
        logic.Bodies = new() { new GameObject("Tail1"), new GameObject("Tail2") };
        logic.SetAllObects(false);
        Assert.DoesNotContain(logic.Bodies, body => body.activeInHierarchy);
        logic.SetAllObects(true);
        Assert.All(logic.Bodies, body => Assert.True(body.activeInHierarchy));
        var goal = new GameObject("Goal");
        // Tail1 is moved under a goal that is then hidden. Hiding Tail1 while its parent is
        // already inactive must still clear Tail1's own activeSelf. Otherwise it would reappear
        // when the goal is shown again.
        logic.Bodies[0].transform.parent = goal.transform;
        goal.SetActive(false);
        logic.SetAllObects(false);
        goal.SetActive(true);
        Assert.False(logic.Bodies[0].activeInHierarchy);
        logic.gameObject.SetActive(false);
    }

    [Fact]
    public void StartLogsUnitVectorOfMagnitudeOne()
    {
        var log = new StringWriter();
        var output = Console.Out;
        // Console output is captured only for the first frame, and the writer is restored before
        // any assertion can fail.
        Console.SetOut(log);
        var logic = new GameObject("Game").AddComponent<MainLogicinGame>();
        PlayerLoop.Frame(0.1f);
        Console.SetOut(output);
        logic.gameObject.SetActive(false);
        MainLogicinGame.acrtionchangecurve(1);
        string line = log.ToString().Split('\n').Single(l => l.StartsWith("Normalized Vector Magnitude=="));
        // Single demands exactly one matching line. Substring(29) skips the 29 characters of
        // "Normalized Vector Magnitude==". The parsed length must equal 1 to 5 decimal places.
        Assert.Equal(1, float.Parse(line.Substring(29)), 5);
    }

    /// <summary>
    /// The saved high score must be in PlayerPrefs before AddComponent. The static score is reset
    /// because it outlives each test.
    /// </summary>
    static ScoreController MakeScore(int savedHighScore)
    {
        PlayerPrefs.SetInt("HighScore", savedHighScore);
        ScoreController.score = 0;
        return new GameObject("Score").AddComponent<ScoreController>();
    }

    /// <summary>
    /// Frame clears pressed buttons at its end, so each press counts for this one 0.1 s frame only.
    /// </summary>
    static void Frame(params string[] buttons)
    {
        foreach (var button in buttons) Input.Press(button);
        PlayerLoop.Frame(0.1f);
    }

    [Fact]
    public void FireButtonsAddAndDeductAndHighScoreIsSaved()
    {
        var controller = MakeScore(0);
        Frame("Fire1");
        Assert.Equal(10, ScoreController.score);
        Frame("Fire2");
        Assert.Equal(0, ScoreController.score);
        // Score goes 0 → 10 → 0, yet the saved high score keeps the peak of 10.
        Assert.Equal(10, PlayerPrefs.GetInt("HighScore"));
        controller.gameObject.SetActive(false);
    }

    [Fact]
    public void BothButtonsOnlyAddAndSavedHighScoreIsNeverLowered()
    {
        var controller = MakeScore(50);
        // Pressing both buttons in one frame must give +10 only, not 0. Two more Fire2 frames then
        // give 10 − 10 − 10 = −10.
        Frame("Fire1", "Fire2");
        Assert.Equal(10, ScoreController.score);
        Frame("Fire2");
        Frame("Fire2");
        Frame();
        Assert.Equal(-10, ScoreController.score);
        Assert.Equal(50, controller.highscore);
        // The saved 50 exceeds every score reached, so it must stay unchanged in memory and in
        // PlayerPrefs.
        Assert.Equal(50, PlayerPrefs.GetInt("HighScore"));
        controller.gameObject.SetActive(false);
    }

    static GameObject[] Images(int count) => Enumerable.Range(0, count).Select(i => new GameObject("Image" + i)).ToArray();

    static int Shown(GameObject[] images) => images.Count(image => image.activeInHierarchy);

    [Fact]
    public void OneImageIsShownUntilItsDelayEnds()
    {
        var status = new GameObject("Status").AddComponent<StatusImageShow>();
        status.WinImages = Images(3);
        status.LoseImages = Images(3);
        // The first frame runs Start, which is expected to register this script as _instance.
        PlayerLoop.Frame(0.1f);
        Assert.Same(status, StatusImageShow._instance);
        status.ShowWinImage();
        PlayerLoop.Frame(0.5f);
        // Scheduled calls fire when the accumulated loop time reaches their due time. After 1.0 s,
        // exactly one of the three win images must be visible. By 1.5 s it must be gone.
        PlayerLoop.Frame(0.5f);
        Assert.Equal(1, Shown(status.WinImages));
        PlayerLoop.Frame(0.5f);
        Assert.Equal(0, Shown(status.WinImages));
        status.ShowLoseImage();
        // The lose image must still show 1.5 s after ShowLoseImage and be hidden by 2.0 s.
        PlayerLoop.Frame(1);
        PlayerLoop.Frame(0.5f);
        Assert.Equal(1, Shown(status.LoseImages));
        PlayerLoop.Frame(0.5f);
        Assert.Equal(0, Shown(status.LoseImages));
        status.gameObject.SetActive(false);
    }

    [Fact]
    public void EmptyImageArraysShowNothing()
    {
        var status = new GameObject("Status").AddComponent<StatusImageShow>();
        status.WinImages = new GameObject[0];
        status.LoseImages = new GameObject[0];
        status.ShowWinImage();
        status.ShowLoseImage();
        // A single 2 s frame lets any scheduled hide call fire. The test passes if empty arrays
        // cause no exception.
        PlayerLoop.Frame(2);
        status.gameObject.SetActive(false);
    }
}
