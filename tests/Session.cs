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

    public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
}
