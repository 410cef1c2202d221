// The player: does Unity's part for the scripts in src/. It registers the level builders, loads
// level 0, then reads commands from standard input, one a line, and runs the game's frames for
// them (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Registration must come first, because Load calls Levels[index] and an unregistered index
        // throws.
        Levels.Register();
        Engine.Load(0);
        string line;
        while ((line = Console.ReadLine()) != null) Run(line);
    }

    public static void Run(string line)
    {
        // Runs of spaces collapse, so "wait  2" still reads, and a blank line does nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try
        {
            switch (words[0])
            {
                case "wait":
                    // The frame count is Frames(seconds), at least 1; for example, wait 0.5 runs
                    // 30 frames.
                    Engine.Run(Number(words[1]));
                    break;
                case "click":
                    // A click runs two frames, press and then release, and skips the release when
                    // nothing was pressed.
                    if (Press(words[1]) != null) Release();
                    break;
                case "drag":
                    GameObject held = Press(words[1]);
                    if (held == null) break;
                    Vector3 start = held.transform.position;
                    var end = new Vector3(Number(words[2]), Number(words[3]));
                    // The mouse moves a tenth of the way each frame and reaches the end exactly at
                    // i = 10; from (0, 0) to (2, 1), it moves (0.2, 0.1) per frame.
                    for (int i = 1; i <= 10; i++)
                    {
                        Engine.MoveMouse(start + (end - start) * (i / 10f));
                        Engine.RunFrame();
                    }
                    // An optional fifth word holds the drag at the end for that many seconds
                    // before letting go.
                    if (words.Length > 4) Engine.Run(Number(words[4]));
                    Release();
                    break;
                case "tap":
                    // A tap presses even on empty space, where the held object is null.
                    Engine.PressAt(new Vector2(Number(words[1]), Number(words[2])));
                    Engine.RunFrame();
                    Release();
                    break;
                case "key":
                    // A key is held for one frame only, because RunFrame clears keys; an unknown
                    // key name makes Enum.Parse throw ArgumentException.
                    Engine.HoldKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
                    Engine.RunFrame();
                    break;
                case "show":
                    Show(words[1]);
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
        {
            // Missing words raise IndexOutOfRangeException, bad numbers FormatException and bad
            // key names ArgumentException; any other exception is not caught here.
            Console.WriteLine("unreadable command: " + line);
        }
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse with a dot whatever the machine's locale.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>Presses on the named object and runs the frame of the press; null when the press
    /// reaches nothing.</summary>
    static GameObject Press(string name)
    {
        GameObject target = GameObject.Find(name);
        // Engine.Press returns false for a null object, an inactive one, one without an enabled,
        // non-zero-sized BoxCollider, or one outside the view.
        if (!Engine.Press(target))
        {
            Console.WriteLine("nothing at " + name);
            return null;
        }
        Engine.RunFrame();
        return target;
    }

    static void Release()
    {
        Engine.Release();
        Engine.RunFrame();
    }

    static void Show(string name)
    {
        // Engine.Objects includes inactive objects, and when names repeat, the first one made is
        // shown.
        GameObject shown = Engine.Objects.FirstOrDefault(made => made.name == name);
        if (shown == null)
        {
            Console.WriteLine("no " + name);
            return;
        }
        Transform at = shown.transform;
        var sprite = shown.GetComponent<tk2dSprite>();
        var renderer = shown.GetComponent<Renderer>();
        // The rotation is the z Euler angle, and "-" stands in for a missing renderer, sprite or
        // parent.
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
            "{0} at {1:0.00} {2:0.00} rot {3:0.0} scale {4:0.00} {5:0.00} order {6} sprite {7} alpha {8} active {9} parent {10} children {11}",
            name, at.position.x, at.position.y, at.rotation.eulerAngles.z, at.localScale.x, at.localScale.y,
            renderer == null ? "-" : renderer.sortingOrder.ToString(), sprite == null ? "-" : sprite.spriteName,
            sprite == null ? "-" : sprite.color.a.ToString("0.00", CultureInfo.InvariantCulture), shown.activeInHierarchy,
            at.parent == null ? "-" : at.parent.name, at.childCount));
    }
}
