// Example host: plays the Unity engine's part with the stand-in in stubs/, one frame a line read.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Runs the game scripts from standard input, one 0.1-second frame per line read, then prints the
// level with each object's text, player facing or signal position.
string level = null, line;
// Asking for the start menu here makes the first line read build it.
Application.levelToLoad = "Start_Menu";
while ((line = Console.ReadLine()) != null)
{
    // A level asked for replaces the scene before the next frame.
    if (Application.levelToLoad != null)
    {
        level = Application.levelToLoad;
        Application.levelToLoad = null;
        Engine.scene.Clear();
        Build();
    }
    // "Fire1 Horizontal=-1" gives buttons {Fire1} and axes {Horizontal: -1}; a missing group
    // yields an empty set, and a repeated axis name makes ToDictionary throw.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToLookup(w => w.Contains('='));
    Input.buttons = words[false].ToHashSet();
    Input.axes = words[true].Select(w => w.Split('=')).ToDictionary(p => p[0], p => float.Parse(p[1]));
    Engine.Frame(0.1f);
    // Only each object's first component is matched, so other objects add nothing.
    Console.WriteLine(level + string.Concat(Engine.scene.Select(o => o.GetComponent<MonoBehaviour>() switch
    {
        Text text => $"  {o.tag} {text.text}",
        PlayerMovement player => $"  P{player.player} {o.transform.rotation.eulerAngles.y}°",
        SignalMovement => "  signal " + o.transform.position,
        _ => ""
    })));
}

void Build()
{
    if (level == "Start_Menu")
    {
        new GameObject().AddComponent<LoadScene>();
        return;
    }
    new GameObject().AddComponent<GameController>();
    foreach (var tag in new[] { "Timer", "Score_P1", "Score_P2" })
    {
        new GameObject { tag = tag }.AddComponent<Text>();
    }
    // The signal prefab, not itself in the scene.
    var signal = new GameObject();
    signal.AddComponent<SignalMovement>();
    signal.AddComponent<ParticleDeath>();
    // Outside the scene it neither updates nor prints, yet stays reachable through each player's
    // signal field.
    Engine.scene.Remove(signal);
    for (int n = 1; n <= 2; n++)
    {
        var player = new GameObject().AddComponent<PlayerMovement>();
        player.player = n;
        player.rotationSpeed = 100;
        player.signal = signal;
        player.bulletSpawn = player.transform;
        // n = 1 gives x = -5, n = 2 gives x = 5.
        player.transform.position = new Vector3(n * 10 - 15, 0, 0);
    }
}
