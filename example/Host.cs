// The host's part, as Unity's player does it: starts at a scene, takes the player's input lines,
// runs the frames and prints what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class Host {
    public string scene;
    string printedScene;
    Dictionary<GameObject, string> printed = new Dictionary<GameObject, string>();

    public Host(string sceneName) {
        Engine.quit = false;
        Input.Hold(0, new string[0]);
        Engine.build = name => { scene = name; Scenes.Build(name); };
        Engine.Load(sceneName);
    }

    public static void Main(string[] args) {
        var host = new Host(args.Length > 0 ? args[0] : "Menu Inicial");
        Console.Write(host.Changes());
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) {
            host.Run(line);
            Console.Write(host.Changes());
        }
    }

    /// <summary>A line naming a button clicks it; else it lists what is held, and for how many
    /// frames: "Horizontal=1", "Horizontal=-1", "Jump", "Correr", "Atirar" and a number.</summary>
    public void Run(string line) {
        line = line.Trim();
        var button = GameObject.Find(line)?.GetComponent<Button>();
        if (button != null) {
            button.onClick.Invoke();
            Engine.Frame();
            return;
        }
        float horizontal = 0;
        int frames = 1;
        var held = new List<string>();
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            if (word.StartsWith("Horizontal=")) horizontal = float.Parse(word.Substring(11), CultureInfo.InvariantCulture);
            else if (int.TryParse(word, out var n)) frames = n;
            else held.Add(word);
        Input.Hold(horizontal, held);
        for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame();
    }

    /// <summary>The scene's name when it changed, and each object whose position, x scale or
    /// shown state changed since the last call.</summary>
    public string Changes() {
        var text = new StringBuilder();
        if (scene != printedScene) {
            text.AppendLine("scene: " + scene);
            printedScene = scene;
            printed.Clear();
        }
        var now = GameObject.all.Where(g => g.GetComponent<Behaviour>() != null || g.GetComponent<SpriteRenderer>() != null || g.transform.childCount > 0).ToList();
        foreach (var g in now) {
            var p = g.transform.position;
            var state = string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.00}, {2:0.00}) scale {3:0.##} {4}",
                g.name, p.x, p.y, g.transform.localScale.x, g.activeInHierarchy ? "shown" : "hidden");
            if (printed.TryGetValue(g, out var before) && before == state) continue;
            printed[g] = state;
            text.AppendLine(state);
        }
        foreach (var g in printed.Keys.Except(now).ToList()) {
            text.AppendLine(g.name + " gone");
            printed.Remove(g);
        }
        return text.ToString();
    }
}
