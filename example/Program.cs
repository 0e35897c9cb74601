// Plays the host's part: builds the game scene in code and runs the player loop, one frame per input line.
using System;
using UnityEngine;

// The optional first argument must parse as an int, or int.Parse throws. It is stored under
// CurrentPlayer before any component exists, so it is already saved when their Awake runs.
if (args.Length > 0) PlayerPrefs.SetInt("CurrentPlayer", int.Parse(args[0]));

var keeper = new GameObject("GoalKeeper");
var renderer = keeper.AddComponent<SkinnedMeshRenderer>();
renderer.materials = new[] { new Material { name = "Skin" }, new Material { name = "Gloves" }, new Material { name = "Uniform" } };
var uniform = keeper.AddComponent<GoalKeeeperUniform>();
// AddComponent has already sent Awake and OnEnable. These fields are therefore first visible to
// the script from Start, which runs in the first frame.
uniform._GoalKeeprMesh = keeper;
uniform._UniformMetrials = new[] { new Texture { name = "RedUniform" }, new Texture { name = "BlueUniform" }, new Texture { name = "GreenUniform" } };

var camera = new GameObject("Main Camera");
camera.transform.localPosition = new Vector3(0, 1, -10);
camera.AddComponent<CameraShake>().shakeDuration = 0.25f;

var game = new GameObject("Game");
var scoreController = game.AddComponent<ScoreController>();
game.AddComponent<MainLogicinGame>().Bodies = new() { new GameObject("HitTail1"), new GameObject("HitTail2") };
var status = game.AddComponent<StatusImageShow>();
status.WinImages = new[] { new GameObject("Win1"), new GameObject("Win2") };
status.LoseImages = new[] { new GameObject("Lose1"), new GameObject("Lose2") };
foreach (var image in status.WinImages) image.SetActive(false);
foreach (var image in status.LoseImages) image.SetActive(false);

string line;
for (int frame = 1; (line = Console.ReadLine()) != null; frame++)
{
    // Buttons are separated by spaces, and an empty line gives a frame with none. Frame clears the
    // presses afterwards, so each press lasts one 0.1 s frame.
    foreach (var button in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) Input.Press(button);
    PlayerLoop.Frame(0.1f);
    Console.WriteLine($"frame {frame}: score {ScoreController.score}, high score {scoreController.highscore}, camera {camera.transform.localPosition}, uniform {renderer.materials[2].mainTexture.name}");
}
