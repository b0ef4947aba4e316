// The example: it does the host's part of the engine. It registers the three levels, loads the
// menu and reads commands from standard input, one a line ('#' starts a comment):
//   frames N | tap X Y | swipe left|right|up|down | key NAME | tilt X | show | objects
using System;
using System.Globalization;
using UnityEngine;

public static class Host
{
    public static void Main()
    {
        Start("prefs.txt");
        for (string line; !Player.quit && (line = Console.ReadLine()) != null;) Do(line);
    }

    public static void Start(string prefs)
    {
        PlayerPrefs.path = prefs;
        Levels.Register();
        Player.Load(0);
    }

    public static void Do(string line)
    {
        var words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "frames":
                for (int n = int.Parse(words[1]); n > 0 && !Player.quit; n--) Player.Frame();
                break;
            case "tap":
                var at = new Vector2(Number(words[1]), Number(words[2]));
                Input.click = at;
                Touch(at, TouchPhase.Began);
                Touch(at, TouchPhase.Ended);
                break;
            case "swipe":
                Swipe(new Vector2(Screen.width / 2, Screen.height / 2), words[1]);
                break;
            case "key":
                Input.keys.Add(words[1]);
                Player.Frame();
                break;
            case "tilt":
                Input.acceleration = new Vector3(Number(words[1]), 0, 0);
                break;
            case "show":
                foreach (var (kind, label, r) in Player.drawn) Console.WriteLine($"{kind} {label} {Text(r.x)},{Text(r.y)},{Text(r.width)},{Text(r.height)}");
                break;
            case "objects":
                foreach (var o in Player.scene)
                {
                    Vector3 p = o.transform.position, r = o.transform.eulerAngles;
                    var state = o.GetComponent<Animator>()?.state;
                    Console.WriteLine($"{o.name} {o.active} {Text(p.x)},{Text(p.y)},{Text(p.z)} {Text(r.x)},{Text(r.y)},{Text(r.z)} {state}".TrimEnd());
                }
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    /// <summary>Touch 0 from a point (top-left origin): it begins, moves 200 px that way over three frames, and ends.</summary>
    public static void Swipe(Vector2 from, string direction)
    {
        var way = direction switch
        {
            "left" => new Vector2(-1, 0),
            "right" => new Vector2(1, 0),
            "up" => new Vector2(0, -1),
            _ => new Vector2(0, 1),
        };
        Touch(from, TouchPhase.Began);
        for (int i = 1; i <= 3; i++) Touch(from + way * (200f * i / 3), TouchPhase.Moved);
        Touch(from + way * 200, TouchPhase.Ended);
    }

    /// <summary>One frame with touch 0 at a point given from the top left; touches count from the bottom left.</summary>
    static void Touch(Vector2 at, TouchPhase phase)
    {
        Input.touch = new UnityEngine.Touch { position = new Vector2(at.x, Screen.height - at.y), phase = phase };
        Player.Frame();
    }

    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);
    static string Text(float f) => (MathF.Round(f, 2) + 0f).ToString("0.##", CultureInfo.InvariantCulture);
}
