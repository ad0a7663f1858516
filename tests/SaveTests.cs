using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests
{
    private static string[] Layout(int stage, string scene)
    {
        string[] data = new string[10 + 99 + 9 + 19];
        string[] head = { "125.5", "2026/12/14 10:00:00", stage.ToString(), scene, "21", "35", "7", "1.3", "0.1", "140" };
        head.CopyTo(data, 0);
        for (int i = 0; i < 99; i++) data[10 + i] = (i == 3 ? 2 : 0).ToString();
        for (int i = 0; i < 9; i++) data[109 + i] = (i < 2).ToString();
        for (int i = 0; i < 19; i++) data[118 + i] = (i != 1).ToString();
        return data;
    }

    [Fact]
    public void SlotZeroRoundTripsIntoTitleLoad()
    {
        new Session();
        new GameObject("Saver").AddComponent<SaveProgram>().Save(0, Layout(2, "M_F_3"));
        GameObject title = new GameObject("Title");
        title.AddComponent<SaveProgram>();
        TitleLoad load = title.AddComponent<TitleLoad>();
        Assert.True(load.noFirst);
        Assert.Equal(125.5f, load.Playtime);
        Assert.Equal((2, "M_F_3", 21, 35, 7, 1.3f, 140), (load.Stage, load.SceneName, load.Hp, load.Maxhp, load.Maxbullet, load.ReloadTime, load.Money));
        Assert.Equal(2, load.Item[3]);
        Assert.Equal(new[] { true, true, false, false, false, false, false, false, false }, load.GameOver);
        Assert.Equal(19, load.EventSwitch.Length);
        Assert.False(load.EventSwitch[1]);
        Assert.True(load.EventSwitch[18]);
    }
}
