// The host's part: starts the engine's stand-in on the first scene and runs the commands read from
// standard input, printing scene changes and the texts that changed.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class Game
{
    private readonly TextWriter output;
    /// <summary>
    /// Last text printed for each Text component; a Text seen for the first time counts as empty,
    /// so a label is printed only once it holds some text.
    /// </summary>
    private readonly Dictionary<Text, string> shown = new Dictionary<Text, string>();
    /// <summary>
    /// Host.SceneLoads as of the last Report; any difference means a scene has loaded since, even a
    /// reload of the same scene.
    /// </summary>
    private int loads;

    public Game(TextWriter output) { this.output = output; }

    public static void Main()
    {
        Game game = new Game(Console.Out);
        game.Start();
        // Reads commands until input ends or a script has called Application.Quit, which sets
        // Host.Quitting.
        string line;
        while (!Host.Quitting && (line = Console.ReadLine()) != null) game.Run(line);
    }

    /// <summary>Loads Logo, the first scene, and runs its first frame.</summary>
    public void Start()
    {
        Directory.CreateDirectory("AN_Data");
        Host.Reset();
        Scenes.Register();
        Host.Load("Logo");
        // One frame runs here, so the Logo scene's Start and first Update have already run before
        // the first report.
        Host.Step();
        Report();
    }

    /// <summary>KEYS [xN], wait N, click NAME or where NAME.</summary>
    public void Run(string line)
    {
        string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // Every word after the first, joined by single spaces, so "click Main Camera" looks up
        // "Main Camera"; it is empty for a one-word line.
        string name = string.Join(" ", words, 1, words.Length - 1);
        if (words[0] == "wait") Frames(int.Parse(words[1]));
        else if (words[0] == "click") Host.Step(() => Click(name));
        else if (words[0] == "where") Where(name);
        else Keys(words);
        Report();
    }

    private void Frames(int count)
    {
        for (int i = 0; i < count && !Host.Quitting; i++) Host.Step();
    }

    private void Click(string name)
    {
        GameObject target = GameObject.Find(name);
        Button button = target ? target.GetComponent<Button>() : null;
        // Prints a message when the object is missing, inactive (Find skips those) or has no
        // Button.
        if (button && button.onClick != null) button.onClick.Invoke();
        else output.WriteLine("click: no button to click on " + name);
    }

    private void Where(string name)
    {
        GameObject target = GameObject.Find(name);
        // Position comes from Vector3.ToString with two decimals, and the facing from the yaw in
        // degrees with one decimal.
        if (target) output.WriteLine(name + " at " + target.transform.position + " facing " + target.transform.eulerAngles.y.ToString("F1"));
        else output.WriteLine("where: no " + name);
    }

    /// <summary>Holds the keys ("mouse0" for mouse button 0) for N frames, then one frame released.</summary>
    private void Keys(string[] words)
    {
        int count = 1;
        List<string> keys = new List<string>(words);
        string last = keys[keys.Count - 1];
        // A last word such as "x3" is a repeat count: "w d x3" holds w and d for 3 frames. A lone
        // "x" or a word like "xa" stays a key.
        if (last.Length > 1 && last[0] == 'x' && int.TryParse(last.Substring(1), out int n))
        {
            count = n;
            keys.RemoveAt(keys.Count - 1);
        }
        // "mouse0" becomes "mouse 0", the key name used here for mouse button 0.
        keys = keys.ConvertAll(k => k.StartsWith("mouse") ? "mouse " + k.Substring(5) : k);
        keys.ForEach(Host.Hold);
        Frames(count);
        keys.ForEach(Host.Release);
        // The extra frame lets scripts see the keys released before the report.
        Frames(1);
    }

    private void Report()
    {
        if (Host.SceneLoads != loads)
        {
            loads = Host.SceneLoads;
            output.WriteLine("[scene] " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        }
        foreach (GameObject g in Host.Objects)
        {
            Text text = g.GetComponent<Text>();
            // Inactive objects are skipped but keep their last printed text, so text that comes
            // back unchanged on reactivation is not printed again.
            if (!text || !g.activeInHierarchy) continue;
            string before;
            if (!shown.TryGetValue(text, out before)) before = "";
            if (text.text == before) continue;
            shown[text] = text.text;
            output.WriteLine(g.name + ": " + text.text);
        }
    }
}
