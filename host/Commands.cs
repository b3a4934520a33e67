// The typed commands: what a person's finger does on the phone, and what Unity's clock does between touches.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Commands
{
    static Joystick held;

    /// <summary>Runs one command; false when the session ends.</summary>
    public static bool Run(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        Engine.Output.WriteLine("> " + line.Trim());
        string rest = string.Join(" ", words.Skip(1));
        switch (words[0])
        {
            case "wait": Engine.Run(Number(words[1])); break;
            case "click": Click(rest); break;
            case "stick": Stick(Number(words[1]), Number(words[2])); break;
            case "release": Release(); break;
            case "slider":
                Slider slider = GameObject.Find(string.Join(" ", words.Skip(1).SkipLast(1)))?.GetComponent<Slider>();
                if (slider == null) Engine.Output.WriteLine("no such slider here");
                else slider.normalizedValue = Number(words[^1]);
                break;
            case "show": Show(); break;
            case "exit": return false;
            default: Engine.Output.WriteLine("unknown command"); break;
        }
        return true;
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static void Click(string name)
    {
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
        var touch = new PointerEventData { position = (Vector2)stick.transform.position + new Vector2(x, y) * stick.radius };
        if (held == stick) stick.OnDrag(touch); else stick.OnPointerDown(touch);
        held = stick;
    }

    static void Release()
    {
        Joystick stick = Stick();
        if (stick != null && held == stick) stick.OnPointerUp(new PointerEventData());
        held = null;
    }

    static void Show()
    {
        foreach (GameObject g in Engine.ActiveObjects.Where(g => g.tag != "Untagged"))
            Engine.Output.WriteLine($"  {g.name} [{g.tag}] at {g.transform.position}");
        Engine.Output.WriteLine($"  score {Player_Controller.Score}, lives {Player_Controller.Lives}, scene {Engine.SceneName}");
    }
}
