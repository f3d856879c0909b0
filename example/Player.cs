/*
 * Turns each typed line into one simulated player action. Run splits and parses the line, then
 * hands it to Tap, Drag, Show, Engine.RunSeconds or the Engine.quit flag. Tap calls a button's or
 * toggle's handlers directly, and Drag feeds positions through Engine.Press and Engine.Frame. Show
 * prints what is visible, so a command followed by show lets one see what the game's scripts did.
 */
using System;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>The commands a player types: tap, wait, drag, show and quit.</summary>
public static class Player
{
    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // Every word after the command becomes a number, and a word that doesn't parse becomes 0,
        // so "wait x" waits zero seconds; the invariant culture keeps the decimal mark a dot.
        float[] numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0f).ToArray();
        switch (words[0])
        {
            // When a guard fails, as in "drag 1 2 3" or "tap" with no name, control falls to
            // default and the usage line is printed.
            case "tap" when words.Length == 2: Tap(words[1]); break;
            case "wait" when numbers.Length == 1: Engine.RunSeconds(numbers[0]); break;
            case "drag" when numbers.Length == 4: Drag(numbers[0], numbers[1], numbers[2], numbers[3]); break;
            case "show": Show(); break;
            case "quit": Engine.quit = true; break;
            default: Engine.Out.WriteLine("commands: tap NAME | wait SECONDS | drag X1 Y1 X2 Y2 | show | quit"); break;
        }
    }

    /// <summary>Presses the active Button, or flips the active Toggle, found as GameObject.Find finds it.</summary>
    public static void Tap(string name)
    {
        // Awake and Start run first, so a behaviour activated since the last frame is ready before
        // its handler is called.
        Engine.WakeAndStart();
        GameObject target = GameObject.Find(name);
        Button button = target?.GetComponent<Button>();
        Toggle toggle = target?.GetComponent<Toggle>();
        if (button != null)
            Engine.Guard(() => { button.onClick.Invoke(); return null; });
        else if (toggle != null)
            Engine.Guard(() => toggle.isOn = !toggle.isOn);
        else
            Engine.Out.WriteLine("no active button or toggle: " + name);
    }

    public static void Drag(float x1, float y1, float x2, float y2)
    {
        const int steps = 10;
        // Eleven presses, one per frame: drag 0 0 100 50 moves through x 0, 10, ..., 100 and y 0,
        // 5, ..., 50.
        for (int i = 0; i <= steps; i++)
        {
            Engine.Press(new Vector3(x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps, 0f));
            Engine.Frame();
        }
        Engine.Release();
        Engine.Frame();
    }

    /// <summary>Prints the active scene and each active object that shows a text, a sprite or a toggle that is on.</summary>
    public static void Show()
    {
        Engine.Out.WriteLine("scene " + SceneManager.GetActiveScene().name);
        foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            string path = go.name;
            // Walking up the parents gives paths such as lists/hairList/items/0.
            for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
            string text = go.GetComponent<TextMeshProUGUI>()?.text;
            Sprite sprite = go.GetComponent<SpriteRenderer>()?.sprite ?? go.GetComponent<Image>()?.sprite;
            if (!string.IsNullOrEmpty(text)) Engine.Out.WriteLine(path + ": " + text);
            if (sprite != null) Engine.Out.WriteLine(path + " [" + sprite.name + "]");
            if (go.GetComponent<Toggle>()?.isOn == true) Engine.Out.WriteLine(path + " [on]");
        }
    }
}
