// Stand-in for Unity: only the members that the scripts and the example call.
// Rotations turn about the up (y) axis alone, as the scripts do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    // Copies the GameObject, its components and their fields into the scene.
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        var source = original as GameObject;
        var copy = new GameObject { tag = source.tag, transform = { position = position, rotation = rotation } };
        foreach (var component in source.components)
        {
            var clone = (MonoBehaviour)component.MemberwiseClone();
            clone.gameObject = copy;
            copy.components.Add(clone);
        }
        return copy as T;
    }

    public static void Destroy(Object obj) => Engine.scene.Remove((GameObject)obj);
}

public class GameObject : Object
{
    public string tag;
    public Transform transform = new();
    internal List<MonoBehaviour> components = new();

    // A new object is in the scene, as in Unity.
    public GameObject() => Engine.scene.Add(this);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindWithTag(string tag) => Engine.scene.Find(o => o.tag == tag);

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class MonoBehaviour : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
    public void Rotate(Vector3 eulers) => rotation = Quaternion.Euler(0, rotation.eulerAngles.y + eulers.y, 0);
}

public struct Vector3
{
    public float x, y, z;
    public static Vector3 forward => new(0, 0, 1);
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    public Vector3 eulerAngles;
    public static Quaternion Euler(float x, float y, float z) => new() { eulerAngles = new(0, (y % 360 + 360) % 360, 0) };

    // Turns forward (z) toward the right (x).
    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
        float angle = q.eulerAngles.y * MathF.PI / 180, sin = MathF.Sin(angle), cos = MathF.Cos(angle);
        return new(v.x * cos + v.z * sin, v.y, v.z * cos - v.x * sin);
    }
}

public static class Time
{
    public static float deltaTime;
}

// Set by the host for each frame.
public static class Input
{
    public static HashSet<string> buttons = new();
    public static Dictionary<string, float> axes = new();
    public static bool anyKey => buttons.Count > 0;
    public static bool GetButton(string name) => buttons.Contains(name);
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    // The level asked for, for the host to load before the next frame.
    public static string levelToLoad;
    public static void LoadLevel(string name) => levelToLoad = name;
}

// The engine's own part: the scene, and one frame of it.
public static class Engine
{
    public static readonly List<GameObject> scene = new();
    static readonly HashSet<MonoBehaviour> started = new();

    // Calls each script's Start once, before its first Update, then every script's Update.
    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        var scripts = scene.SelectMany(o => o.components).ToList();
        foreach (var script in scripts.Where(started.Add))
        {
            Call(script, "Start");
        }
        foreach (var script in scripts)
        {
            Call(script, "Update");
        }
    }

    static void Call(MonoBehaviour script, string name) => script.GetType()
        .GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
}
