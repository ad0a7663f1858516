/*
 * Drives whole scenes through Session, whose Do runs key, wait and click steps and returns the
 * text on screen, and checks story events, floor clears, saving and continuing. A story event
 * turns the player's Move off while its lines show. Clearing a floor writes slot 0 and leads into
 * a room scene before the next floor. Session.WithSave with Session.Layout starts the title from a
 * prepared save, so later floors are reached without replaying the earlier ones.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Story events, floor clears, saves, continues and the ending.</summary>
public class EventTests
{
    /// <summary>
    /// Reads the ibe field from the ImageChenge on the named object; the story test compares it
    /// across four portrait slots after the second line.
    /// </summary>
    private static int Ibe(string name) { return Session.Get<ImageChenge>(name).ibe; }

    [Fact]
    public void StoryEventTalksWithPortraitsAndPlaysOnce()
    {
        Session s = Session.OnFloor();
        string shown = s.Do("up x72");
        Assert.Contains("Talker: 案内人\nContent: ここは地下迷宮の1階だ。\n出口は奥にある。\n", shown);
        Assert.False(Session.Get<Move>("MainChara").enabled);
        s.Do("return");
        Assert.Equal("わかった。行ってみる。", Session.Get<Text>("Content").text);
        Assert.Equal((1, 7, 4, 3), (Ibe("Left_Main"), Ibe("Right_Main"), Ibe("Left_Sub"), Ibe("Right_Sub")));
        s.Do("return");
        Assert.Null(GameObject.Find("EventPanel"));
        Assert.True(Session.Get<Move>("MainChara").enabled);
        // eventswith[1] going false after the last line is what keeps the event from opening again
        // when the player steps off and back onto it.
        Assert.False(Session.Get<EventCatcher>("MainChara").eventswith[1]);
        s.Do("down x20", "up x20");
        Assert.Null(GameObject.Find("EventPanel"));
    }

    [Fact]
    public void ClearSavesGoesToTheRoomThenTheNextFloorAndContinueResumes()
    {
        Session s = Session.OnFloor();
        s.Do("up x72", "return", "return");
        Assert.Contains("Content: 1階を突破した！\n", s.Do("up x60"));
        string shown = s.Do("return", "return", "wait 1");
        Assert.Contains("[scene] M_M_1\nHP: HP : 30 / 30   Bullet : 6 / 6   2F\n", shown);
        // A separate SaveProgram reads slot 0 straight from disk; index 3 already holds the room
        // scene M_M_1, so the save was written on the way into the room.
        string[] saved = new GameObject("Reader").AddComponent<SaveProgram>().Load(0);
        Assert.Equal(("1", "M_M_1", "1", "True", "False", "False", "True"), (saved[2], saved[3], saved[10], saved[109], saved[110], saved[119], saved[136]));
        s.Do("up x25", "return", "return");
        Assert.Contains("[scene] M_F_2\nHP: HP : 30 / 30   Bullet : 6 / 6   2F\n", s.Do("up x40"));

        // keepSave: true starts a new session over the same save file, so Start continues on M_F_2
        // with the item and event switches from before the restart.
        s = new Session(keepSave: true);
        s.Do("wait 80", "click Start");
        Assert.Contains("[scene] M_F_2\n", s.Do("wait 3"));
        CharPoint chara = Session.Get<CharPoint>("MainChara");
        Assert.Equal((1, 30), (chara.Item[0], chara.maxHP));
        Assert.False(Session.Get<EventCatcher>("MainChara").eventswith[18]);
        Assert.True(Session.Get<EventCatcher>("MainChara").eventswith[2]);
    }

    [Fact]
    public void ASaveAtTheLastRoomStartsAgainAtTheFirstFloor()
    {
        // A save standing in the last room, M_M_6, makes Start begin again at M_F_1, keeping the
        // saved 21 / 35 HP and 7 bullets.
        Session s = Session.WithSave(Session.Layout(6, "M_M_6"));
        string shown = s.Do("click Start", "wait 3");
        Assert.Contains("[scene] M_F_1\nHP: HP : 21 / 35   Bullet : 7 / 7   1F\n", shown);
    }

    [Fact]
    public void TheLastClearShowsTheFinalStatusThenTheTitle()
    {
        Session s = Session.WithSave(Session.Layout(5, "M_F_6"));
        s.Do("click Start", "wait 3", "up x72", "return", "return", "up x60");
        string shown = s.Do("return", "return", "wait 1");
        Assert.Contains("[scene] M_M_6\n", shown);
        Assert.Contains("\nMaxHp : 35\nHp : 21\nMaxBullet : 7\nReloadTime : 1.3\nMoney : 140</size>", shown);
        Assert.Contains("プレイ時間 : 00:02:09\n", shown);
        // The ending screen outlasts 194 further waits, and the title loads within the next ten.
        Assert.DoesNotContain("[scene] Title", s.Do("wait 194"));
        Assert.Contains("[scene] Title\n", s.Do("wait 10"));
    }
}
