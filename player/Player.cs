// The game's start: builds the scenes (Scenes.cs), runs the engine stand-in's frame loop at a fixed
// step and takes the user's commands, one a line, from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// Frames over which a drag moves the mouse; with 10, each frame moves it a tenth of the way.
    /// </summary>
    const int DragFrames = 10;

    public static void Main()
    {
        Begin();
        string line;
        // The session ends when a script asks to quit, when standard input runs out, or on a line
        // reading "quit".
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            Run(line);
    }

    // Starts the first scene and runs its first frame.
    public static void Begin()
    {
        Scenes.Register();
        Engine.Start("MenuScene");
        Engine.Frame();
    }

    public static void Run(string line)
    {
        // Splits into at most two parts, so the argument keeps its own spaces. For example, "drag
        // bun1 plate" gives the command "drag" and the argument "bun1 plate".
        var words = line.Trim().Split(new[] { ' ' }, 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "":
                break;
            case "click":
                // Press only queues the press, and Release queues the release because an object is
                // now pressed. One frame therefore delivers OnMouseDown (and a button's onPress),
                // then OnMouseUp and onClick if the object is still active.
                if (Press(arg) != null) { Engine.Release(); Engine.Frame(); }
                break;
            case "press":
                // Leaves the mouse down; a later "release" or "click" ends it.
                if (Press(arg) != null) Engine.Frame();
                break;
            case "release":
                Engine.Release();
                Engine.Frame();
                break;
            case "drag":
                Drag(arg);
                break;
            case "key":
                // Parsing ignores case, so "escape" matches KeyCode.Escape. The engine clears keys
                // at the end of each frame, so the key counts as down for that one frame only.
                if (Enum.TryParse(arg, true, out KeyCode key)) { Engine.KeyDown(key); Engine.Frame(); }
                else Engine.Log("unknown key: " + arg);
                break;
            case "wait":
                if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
                    for (int i = 0; i < Math.Round(seconds / Engine.Step) && !Engine.QuitRequested; i++) Engine.Frame();
                else Engine.Log("wait takes seconds: " + arg);
                break;
            case "show":
                Show(arg);
                break;
            default:
                Engine.Log("unknown command: " + words[0] + " (click, press, release, drag, key, wait, show, quit)");
                break;
        }
    }

    static GameObject Find(string path)
    {
        // An empty path skips the search and is reported as having no active object.
        var go = path == "" ? null : GameObject.Find(path);
        if (go == null) Engine.Log("no active object: " + path);
        return go;
    }

    static GameObject Press(string path)
    {
        var go = Find(path);
        // A missing object was already reported by Find; only an object with no collider or button
        // is reported here.
        if (go == null || Engine.Press(go)) return go;
        Engine.Log(path + " takes no click");
        return null;
    }

    // Presses on the first object, moves the mouse onto the second over a few frames, and releases.
    static void Drag(string arg)
    {
        var paths = arg.Split(new[] { ' ' }, 2);
        // The target is found first, so a drag whose target is missing, or that names only one
        // object, presses nothing.
        var target = Find(paths.Length > 1 ? paths[1].Trim() : "");
        var pressed = target == null ? null : Press(paths[0]);
        if (pressed == null) return;
        Vector3 from = pressed.transform.position, to = target.transform.position;
        // This frame delivers OnMouseDown while the mouse is still on the pressed object.
        Engine.Frame();
        for (int i = 1; i <= DragFrames; i++)
        {
            // A straight-line step: at i = 5 the mouse is halfway, and at i = DragFrames it is on
            // the target.
            Engine.MoveMouse(from + (to - from) * ((float)i / DragFrames));
            Engine.Frame();
        }
        Engine.Release();
        Engine.Frame();
    }

    static void Show(string path)
    {
        // With no path, every object without a parent is shown.
        if (path == "") { foreach (var root in Engine.Roots) Show(root, 0); return; }
        var go = Find(path);
        if (go != null) Show(go, 0);
    }

    static void Show(GameObject go, int depth)
    {
        // An inactive object is skipped together with all its children.
        if (!go.activeInHierarchy) return;
        // Indents two spaces per level, and gives a position only for objects that have no parent.
        Engine.Log(new string(' ', depth * 2) + Describe(go, depth == 0 && go.transform.parent == null));
        for (int i = 0; i < go.transform.childCount; i++) Show(go.transform.GetChild(i).gameObject, depth + 1);
    }

    // What a person would see of the object.
    static string Describe(GameObject go, bool withPosition)
    {
        // The name always comes first; the other entries follow only when they differ from the
        // plain case.
        var seen = new List<string> { go.name };
        var text = go.GetComponent<Text>();
        if (text != null && text.text != "") seen.Add("\"" + text.text + "\"");
        var renderer = go.GetComponent<SpriteRenderer>();
        if (renderer != null && renderer.sprite != null) seen.Add("sprite " + renderer.sprite.name);
        // Alpha is listed only below 1 and is formatted to two decimals at most, so 0.5 shows as
        // "alpha 0.5" and 0.333 as "alpha 0.33".
        if (renderer != null && renderer.color.a < 1) seen.Add(Format("alpha {0:0.##}", renderer.color.a));
        var image = go.GetComponent<Image>();
        // A disabled image is reported as not drawn, in place of its alpha.
        if (image != null && !image.enabled) seen.Add("not drawn");
        else if (image != null && image.color.a < 1) seen.Add(Format("alpha {0:0.##}", image.color.a));
        var animator = go.GetComponent<Animator>();
        if (animator != null && animator.TrueBools.Any()) seen.Add("anim " + string.Join(",", animator.TrueBools));
        var audio = go.GetComponent<AudioSource>();
        if (audio != null && audio.isPlaying) seen.Add("music playing");
        var scale = go.transform.localScale;
        // Shown when either x or y differs from 1, but only the x value is printed.
        if (scale.x != 1 || scale.y != 1) seen.Add(Format("scale {0:0.##}", scale.x));
        if (withPosition && (renderer != null || animator != null)) seen.Add(Format("at ({0:0.##}, {1:0.##})", go.transform.position.x, go.transform.position.y));
        // The parts are separated by two spaces, for example: customer1  sprite customer1  at (-8,
        // 1).
        return string.Join("  ", seen);
    }

    /// <summary>
    /// The invariant culture keeps the decimal point a "." whatever the machine's locale.
    /// </summary>
    static string Format(string format, params object[] args) { return string.Format(CultureInfo.InvariantCulture, format, args); }
}
