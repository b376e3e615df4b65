/*
 * Turns typed lines into play: Start files each scene builder under its build index, asks for
 * scene 0 and runs one frame so that load happens, and Main hands each line to Command until
 * Player.quit is set or input ends. Command makes one input call on Player, then advances frames.
 */
using System;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

// Unity's part: registers the scenes that Scenes.cs places, loads scene 0 and plays it from commands on standard input.
public static class Program {
    public static void Main() {
        Start();
        for (string line; !Player.quit && (line = Console.ReadLine()) != null;) {
            try {
                Command(line);
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException) {
                Console.WriteLine($"cannot read '{line}': {e.Message}");
            }
        }
    }

    public static void Start() {
        Player.scenes[0] = Scenes.Start;
        Player.scenes[1] = Scenes.Desk;
        Player.scenes[2] = Scenes.Color;
        SceneManager.LoadScene(0);
        Player.Frame();
    }

    // Runs one command, then the frames that follow it: one, or as many as `wait` asks for.
    public static void Command(string line) {
        // The verb is the first word, and the trimmed rest is the name, so "click Button -
        // Calendar" names "Button - Calendar". An empty line gives an empty verb and falls through
        // to the usage line.
        string verb = line.Split(' ')[0], rest = line.Substring(verb.Length).Trim(), name = rest;
        var frames = 1;
        var found = true;
        switch (verb) {
            case "click":
                found = Player.Click(name);
                break;
            case "drag":
                var words = rest.Split(' ');
                // All but the last two words: "drag Camera Look Point 1 2" drags "Camera Look
                // Point" by 1, 2.
                name = string.Join(' ', words[..^2]);
                found = Player.Drag(name, Number(words[^2]), Number(words[^1]));
                break;
            case "key":
                Player.Press(Enum.Parse<KeyCode>(rest));
                break;
            case "type":
                Player.Type(rest);
                break;
            case "wait":
                // Seconds over the frame time: "wait 1" at 0.02 gives 50 frames, and "wait 0"
                // gives none.
                frames = (int)MathF.Round(Number(rest) / Time.deltaTime);
                break;
            case "show":
                foreach (var root in Player.objects.Where(o => o.transform.parent == null)) Show(root.transform, "");
                break;
            default:
                Console.WriteLine($"unknown command '{verb}': click NAME, drag NAME DX DY, key KEY, type TEXT, wait SECONDS, show");
                return;
        }
        // An unknown verb or name runs no frame, so time does not move.
        if (!found) {
            Console.WriteLine($"no active object named '{name}'");
            return;
        }
        for (var i = 0; i < frames && !Player.quit; i++) Player.Frame();
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    // One line an object, its children indented under it.
    static void Show(Transform t, string indent) {
        var o = t.gameObject;
        var renderer = o.GetComponent<Renderer>();
        var materials = o.GetComponent<MeshRenderer>()?.materials;
        var text = o.GetComponent<TextMeshProUGUI>();
        var parts = new[] {
            indent + o.name,
            o.activeInHierarchy ? null : "inactive",
            renderer && !renderer.enabled ? "hidden" : null,
            materials?.Length > 0 ? "material " + (materials[0] ? materials[0].name : "None") : null,
            text ? "text \"" + text.text.Replace("\n", "\\n") + "\"" : null,
            $"position {t.localPosition} rotation {t.localRotation} scale {t.localScale}",
        };
        Console.WriteLine(string.Join(" | ", parts.Where(p => p != null)));
        foreach (Transform child in t) Show(child, indent + "    ");
    }
}
