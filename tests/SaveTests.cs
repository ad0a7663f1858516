/*
 * Writes the Session.Layout save into slot 0, then builds a Title object and checks the fields
 * TitleLoad parsed from it right after being added.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests
{
    [Fact]
    public void SlotZeroRoundTripsIntoTitleLoad()
    {
        new Session();
        new GameObject("Saver").AddComponent<SaveProgram>().Save(0, Session.Layout(2, "M_F_3"));
        GameObject title = new GameObject("Title");
        // The SaveProgram goes on the Title object before TitleLoad, which has read the save by
        // the time AddComponent returns.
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
