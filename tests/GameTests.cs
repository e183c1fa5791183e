/*
 * Runs the game scripts through the stub engine, with xUnit tests that each build a scene, step it
 * with fixed frames and check levels, texts, scores and positions. All tests share the static
 * engine scene, Input and Application state, so the constructor resets them before each test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: the tests share the engine's scene in turn.
public class GameTests
{
    public GameTests()
    {
        // Static state lasts between tests, and each new GameObject adds itself to this scene.
        Engine.scene.Clear();
        Input.buttons = new();
        Application.levelToLoad = null;
    }

    /// <summary>
    /// Each frame uses deltaTime 0.25, so four frames add up to one second.
    /// </summary>
    static void Frames(int count) => Enumerable.Range(0, count).ToList().ForEach(_ => Engine.Frame(0.25f));

    [Fact]
    public void AnyKeyOnTheMenuLoadsRemote()
    {
        new GameObject().AddComponent<LoadScene>();
        Frames(1);
        Assert.Null(Application.levelToLoad);
        Input.buttons.Add("space");
        Frames(1);
        Assert.Equal("Remote", Application.levelToLoad);
    }

    [Fact]
    public void ControllerCountsDownShowsScoresAndEndsOnStartMenu()
    {
        var controller = new GameObject().AddComponent<GameController>();
        var texts = new[] { "Timer", "Score_P1", "Score_P2" }.Select(tag => new GameObject { tag = tag }.AddComponent<Text>()).ToList();
        Frames(1);
        controller.AddScoreFor(1);
        controller.AddScoreFor(2);
        controller.AddScoreFor(2);
        controller.AddScoreFor(3);
        Frames(1);
        Assert.Equal(new[] { "199", "1", "2" }, texts.Select(t => t.text));
        Assert.Equal(2, controller.getScore(2));
        var log = new StringWriter();
        // Debug.Log writes to Console, so redirecting Console captures printScore's output.
        Console.SetOut(log);
        controller.printScore();
        Assert.Equal("Player1 1 : 2 Player2", log.ToString().Trim());
        controller.timer = 0.25f;
        Frames(1);
        Assert.Equal("Start_Menu", Application.levelToLoad);
    }

    [Fact]
    public void ParticleIsRemovedAboutASecondAfterSpawning()
    {
        new GameObject().AddComponent<ParticleDeath>();
        Frames(4);
        Assert.Single(Engine.scene);
        Frames(1);
        Assert.Empty(Engine.scene);
    }

    [Fact]
    public void PlayerTurnsAndFiresOneSignalThatMovesAlongItsFacing()
    {
        var prefab = new GameObject();
        prefab.AddComponent<SignalMovement>();
        // Taking the prefab out of the scene keeps it from updating, so only its clones move.
        Engine.scene.Remove(prefab);
        var player = new GameObject().AddComponent<PlayerMovement>();
        player.player = 1;
        player.rotationSpeed = 360;
        // Signals spawn at the player's own position and facing.
        player.bulletSpawn = player.transform;
        player.signal = prefab;
        Input.axes["P1Horizontal"] = 1;
        Input.buttons = new() { "P1Signal90", "P1Signal0" };
        Frames(1);
        Input.axes.Clear();
        Frames(1);
        // Axis 1 at speed 360 for one 0.25 s frame is expected to turn the player 90 degrees.
        Assert.Equal(90, player.transform.rotation.eulerAngles.y);
        Assert.Single(Engine.scene);
        Frames(3);
        Assert.Equal(2, Engine.scene.Count);
        Assert.Equal(0, Engine.scene[1].GetComponent<SignalMovement>().rotation);
        // A 90 degree facing turns forward onto +x; x = 5 is two Updates of 10 × 0.25.
        Assert.Equal(5, Engine.scene[1].transform.position.x, 3);
    }
}
