using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The example's game from a fresh start, driven by its own commands.</summary>
public class Session
{
    private readonly StringWriter output = new StringWriter();
    private readonly Game game;

    /// <summary>With keepSave the save in slot 0 stays; otherwise it and the player settings go.</summary>
    public Session(bool keepSave = false)
    {
        if (!keepSave)
        {
            Directory.CreateDirectory("AN_Data");
            File.Delete("AN_Data/save_0.save");
            File.Delete("PlayerPrefs.json");
        }
        game = new Game(output);
        game.Start();
    }

    /// <summary>Runs the commands and gives what they printed.</summary>
    public string Do(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string command in commands) game.Run(command);
        return output.ToString();
    }

    /// <summary>From the logo to the first floor with no save.</summary>
    public static Session OnFloor()
    {
        Session s = new Session();
        s.Do("wait 80", "click Start", "wait 3");
        return s;
    }

    /// <summary>Runs frames until the condition holds, at most max.</summary>
    public void Until(System.Func<bool> condition, int max = 400)
    {
        for (int i = 0; i < max && !condition(); i++) game.Run("wait 1");
        Assert.True(condition());
    }

    /// <summary>A save as EventCatcher.save lays it out: stats, 99 items, 9 game-over flags, 19 event switches.</summary>
    public static string[] Layout(int stage, string scene)
    {
        string[] data = new string[10 + 99 + 9 + 19];
        string[] head = { "125.5", "2026/12/14 10:00:00", stage.ToString(), scene, "21", "35", "7", "1.3", "0.1", "140" };
        head.CopyTo(data, 0);
        for (int i = 0; i < 99; i++) data[10 + i] = (i == 3 ? 2 : 0).ToString();
        for (int i = 0; i < 9; i++) data[109 + i] = (i < 2).ToString();
        for (int i = 0; i < 19; i++) data[118 + i] = (i != 1).ToString();
        return data;
    }

    /// <summary>Writes a save to slot 0 before the title reads it.</summary>
    public static Session WithSave(string[] data)
    {
        Session s = new Session();
        new GameObject("Saver").AddComponent<SaveProgram>().Save(0, data);
        s.Do("wait 80");
        return s;
    }

    public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
}
