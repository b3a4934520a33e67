// The typed commands: what a person's finger does on the phone, and what Unity's clock does between touches.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Commands
{
    /// <summary>
    /// Program prints this once at start, and Run repeats it after any unknown command or bad
    /// number.
    /// </summary>
    public const string Usage = "commands: wait SECONDS | click BUTTON | stick X Y | release | slider NAME VALUE | show | exit";
    /// <summary>
    /// The Joystick that the last "stick" pressed. A later "stick" on the same joystick becomes a
    /// drag rather than a new press. "release" lifts it only if it is still this one.
    /// </summary>
    static Joystick held;

    /// <summary>Runs one command; false when the session ends.</summary>
    public static bool Run(string line)
    {
        // Splitting with empty entries removed means "  click   Play " gives ["click", "Play"]. A
        // blank line returns true at once, without an echo.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        Engine.Output.WriteLine("> " + line.Trim());
        // The arguments are rejoined with single spaces, so a button name such as "+1 Life" is
        // matched whole.
        string rest = string.Join(" ", words.Skip(1));
        // A touch comes inside a frame, after every Start of the scene, even right after a scene was loaded.
        if (words[0] != "wait") Engine.Starts();
        // Each argument is parsed with the invariant culture, and a word that is not a number
        // becomes NaN. "stick 0.5 x" gives [0.5, NaN], and NaN plus any number is NaN, so the
        // guard below needs only one check for both numbers.
        float[] n = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
        switch (words[0])
        {
            // When a when-guard fails, matching goes on to later labels, so a bad "wait", "stick"
            // or "slider" lands on the error case further down.
            case "wait" when n.Length == 1 && !float.IsNaN(n[0]): Engine.Run(n[0]); break;
            case "click": Click(rest); break;
            case "stick" when n.Length == 2 && !float.IsNaN(n[0] + n[1]): Stick(n[0], n[1]); break;
            case "release": Release(); break;
            // The last word is the value and the words between are the name: "slider Ses Ayarı
            // 0.5" finds "Ses Ayarı" and sets it halfway along its range.
            case "slider" when n.Length > 1 && !float.IsNaN(n[^1]):
                Slider slider = GameObject.Find(string.Join(" ", words.Skip(1).SkipLast(1)))?.GetComponent<Slider>();
                if (slider == null) Engine.Output.WriteLine("no such slider here");
                else slider.normalizedValue = n[^1];
                break;
            case "show": Show(); break;
            case "exit": return false;
            case "wait": case "stick": case "slider": Engine.Output.WriteLine(words[0] + ": a number is missing or not a number; " + Usage); break;
            default: Engine.Output.WriteLine("unknown command; " + Usage); break;
        }
        return true;
    }

    static void Click(string name)
    {
        // Only an active object with exactly this name and an enabled Button is taken. Where two
        // match, the first in ActiveObjects order wins, and objects with the name but no enabled
        // Button are skipped.
        Button button = Engine.ActiveObjects.Where(g => g.name == name).Select(g => g.GetComponent<Button>()).FirstOrDefault(b => b != null && b.enabled);
        if (button == null)
            Engine.Output.WriteLine("no button " + name + " here; buttons: " + string.Join(", ", Engine.ActiveObjects.Where(g => g.GetComponent<Button>() != null).Select(g => g.name)));
        else
            button.onClick.Invoke();
    }

    static Joystick Stick() => Engine.ActiveObjects.Select(g => g.GetComponent<Joystick>()).FirstOrDefault(j => j != null);

    static void Stick(float x, float y)
    {
        Joystick stick = Stick();
        if (stick == null) { Engine.Output.WriteLine("no stick here"); return; }
        // The finger lands at the stick's centre plus (x, y) times radius. With the game's stick
        // at (150, 150) and radius 100, "stick 0.5 0" touches (200, 150), and Joystick turns that
        // into horizontal 0.5. "stick 2 0" is clamped to 1.
        var touch = new PointerEventData { position = (Vector2)stick.transform.position + new Vector2(x, y) * stick.radius };
        if (held == stick) stick.OnDrag(touch); else stick.OnPointerDown(touch);
        held = stick;
    }

    static void Release()
    {
        Joystick stick = Stick();
        // held is cleared even when no up event is sent, so the next "stick" starts with a fresh
        // press.
        if (stick != null && held == stick) stick.OnPointerUp(new PointerEventData());
        held = null;
    }

    static void Show()
    {
        // Only tagged objects are listed; every object made without a tag keeps "Untagged".
        foreach (GameObject g in Engine.ActiveObjects.Where(g => g.tag != "Untagged"))
            Engine.Output.WriteLine($"  {g.name} [{g.tag}] at {g.transform.position}");
        Engine.Output.WriteLine($"  score {Player_Controller.Score}, lives {Player_Controller.Lives}, scene {Engine.SceneName}");
    }
}
