// Starts the example afresh for each test: its own PlayerPrefs file, the scripts' static fields as
// a fresh start has them, and what it prints captured. Taps, swipes and keys go through the
// example's commands, as a person's would.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Run
{
    static readonly (FieldInfo field, object value)[] fresh = typeof(MainGUI).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsInitOnly && !f.IsLiteral).Select(f => (f, f.GetValue(null))).ToArray();
    protected readonly StringWriter printed = new StringWriter();
    protected readonly string prefs = Path.GetTempFileName();

    protected Run()
    {
        foreach (var (field, value) in fresh) field.SetValue(null, value);
        Player.quit = false;
        Input.acceleration = new Vector3();
        Console.SetOut(printed);
        Host.Start(prefs);
    }

    protected static void Do(params string[] commands)
    {
        foreach (var command in commands) Host.Do(command);
    }

    protected static void Frames(int n) => Host.Do("frames " + n);

    /// <summary>Runs frames until the condition holds, and fails if it does not within the limit.</summary>
    protected static void Until(Func<bool> condition, int most)
    {
        for (int n = 0; !condition(); n++)
        {
            if (n == most) throw new XunitException("not reached in " + most + " frames");
            Player.Frame();
        }
    }

    /// <summary>Taps Play and runs until the game level has started.</summary>
    protected static void Play()
    {
        Do("frames 2", "tap 400 470");
        Until(() => Player.scene.Any(o => o.name == "Main_flow"), 30);
        Frames(1);
    }

    protected static bool Drawn(string label) => Player.drawn.Any(i => i.label == label);
    protected static Rect At(string label) => Player.drawn.Last(i => i.label == label).rect;
    protected static string Label(float x, float y) => Player.drawn.Last(i => i.kind == "Button" && i.rect.x == x && i.rect.y == y).label.Trim('"');
    protected static GameObject Obj(string name) => Player.scene.First(o => o.name == name);
    protected int Count(string line) => printed.ToString().Split('\n').Count(l => l.TrimEnd('\r') == line);
}
