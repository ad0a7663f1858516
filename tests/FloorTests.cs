/*
 * Starts each test on the first floor through Session.OnFloor and plays it by keys and waits,
 * reading positions, HUD text and CharPoint values in between. Session.Until steps frames until a
 * condition holds, so the enemy tests can wait for a chase or a hit without fixed counts. Values
 * set straight on components, such as hp or an enemy's HP, are read back only after a wait.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Play on a floor: walking, the HUD, shooting, enemies, damage and items.</summary>
public class FloorTests
{
    private static Vector3 At(string name) { return GameObject.Find(name).transform.position; }
    private static CharPoint Chara() { return Session.Get<CharPoint>("MainChara"); }

    [Fact]
    public void WalksTurnsAndTheCameraFollows()
    {
        Session s = Session.OnFloor();
        // Up walks 2 units in 20 frames, 6 a second; right turns the heading 90 degrees over 60
        // frames, w then walks 1 unit along +x, and s x10 walks it back. The camera ends 4 high
        // and 6 back in z from the character at x 1, z 2.
        s.Do("up x20", "right x60", "w x10");
        Assert.Equal(90f, GameObject.Find("MainChara").transform.eulerAngles.y, 2);
        Assert.Equal(1f, At("MainChara").x, 3);
        Assert.Equal(2f, At("MainChara").z, 3);
        Vector3 camera = At("Main Camera");
        Assert.Equal(1f, camera.x, 3);
        Assert.Equal(4f, camera.y, 3);
        Assert.Equal(-4f, camera.z, 3);
        s.Do("s x10");
        Assert.Equal(0f, At("MainChara").x, 3);
    }

    [Fact]
    public void HudShowsReloadWhileTheBannerAndImageFadeAway()
    {
        Session s = Session.OnFloor();
        // Six shots empty the six-round magazine, so the HUD shows Reload while the floor banner
        // and fade image are about halfway faded.
        string shown = s.Do("return", "return", "return", "return", "return", "return", "wait 25");
        Assert.Contains("HP: HP : 30 / 30   Bullet : Reload   1F\n", shown);
        Text banner = Session.Get<Text>("Floar");
        Assert.Equal("Floar 1", banner.text);
        Assert.InRange(banner.color.a, 0.5f, 0.6f);
        Assert.InRange(Session.Get<Image>("Fade").color.a, 0.5f, 0.6f);
        // Both objects are removed once faded, within 45 more waits.
        s.Do("wait 45");
        Assert.Null(GameObject.Find("Floar"));
        Assert.Null(GameObject.Find("Fade"));
        Assert.Equal("HP : 30 / 30   Bullet : 6 / 6   1F", Session.Get<Text>("HP").text);
    }

    [Theory]
    [InlineData(30, 0)]
    [InlineData(20, 1)]
    [InlineData(10, 2)]
    [InlineData(9, 3)]
    public void FaceFollowsTheHpBands(int hp, int sprite)
    {
        // The rows put 30, 20 and 10 in separate bands and 9 just past the last edge, so each
        // sprite index is hit once.
        Session s = Session.OnFloor();
        Chara().hp = hp;
        s.Do("wait 2");
        Assert.Same(Session.Get<imageChenger>("Face").textuer[sprite], Session.Get<Image>("Face").sprite);
    }

    [Fact]
    public void ReloadTakesReloadTimeFromTheRKeyOrTheRightButton()
    {
        Session s = Session.OnFloor();
        // One shot, then r: bullets read 0 from the start of the reload and refill to 6 between 57
        // and 59 waits later; mouse1 starts the same reload on a full magazine.
        s.Do("mouse0", "r");
        Assert.Equal(0, Chara().bullet);
        s.Do("wait 57");
        Assert.Equal(0, Chara().bullet);
        s.Do("wait 2");
        Assert.Equal(6, Chara().bullet);
        s.Do("mouse1", "wait 59");
        Assert.Equal(6, Chara().bullet);
    }

    [Fact]
    public void ShotsKillTheWaitingEnemyForItsMoney()
    {
        Session s = Session.OnFloor();
        s.Do("left x60", "return", "return", "wait 25");
        // Two hits take 26 off 39, 13 each, so the third return kills Enemy_2 and pays 50 money.
        Assert.Equal(39 - 26, Session.Get<Enemy_Info>("Enemy_2").HP);
        s.Do("return", "wait 25");
        Assert.Null(GameObject.Find("Enemy_2"));
        Assert.Equal(50, Chara().Money);
        Assert.Null(GameObject.Find("Bullet(Clone)"));
        // Zeroing Enemy_1's HP is enough: within one frame the EnemyPatrol object is gone and
        // money rises by 30.
        Session.Get<Enemy_Info>("Enemy_1").HP = 0;
        s.Do("wait 1");
        Assert.Null(GameObject.Find("EnemyPatrol"));
        Assert.Equal(80, Chara().Money);
    }

    [Fact]
    public void PatrolTurnsAtBothEnds()
    {
        Session s = Session.OnFloor();
        NaviPatrol patrol = Session.Get<NaviPatrol>("EnemyPatrol");
        string seen = "";
        for (int i = 0; i < 360; i++)
        {
            // seen adds num only when it changes, so 12101 means the patrol went from point 1 to
            // 2, back through 1 to 0, and turned once more.
            if (!seen.EndsWith(patrol.num.ToString())) seen += patrol.num;
            s.Do("wait 1");
        }
        Assert.StartsWith("12101", seen);
    }

    [Fact]
    public void PatrolChasesOnSightAndHitsUntilGameOverRestartsTheFloor()
    {
        Session s = Session.OnFloor();
        s.Do("right x60", "up x40");
        NaviPatrol patrol = Session.Get<NaviPatrol>("EnemyPatrol");
        // The patrol component switches off when the chase starts; the next check shows the enemy
        // then closes in.
        s.Until(() => !patrol.enabled);
        Vector3 seen = At("EnemyPatrol");
        s.Do("wait 5");
        Assert.True(Vector3.Distance(At("EnemyPatrol"), At("MainChara")) < Vector3.Distance(seen, At("MainChara")));
        // The first hit leaves 20 of 30 and the next, five frames later, 15.
        s.Until(() => Chara().hp < 30);
        Assert.Equal(20, Chara().hp);
        s.Do("wait 5");
        Assert.Equal(15, Chara().hp);
        s.Until(() => Chara().hp <= 0);
        // dead is the hp at which damage stops, possibly below zero; it must not change
        // afterwards.
        int dead = Chara().hp;
        s.Do("wait 5");
        Assert.Equal(dead, Chara().hp);
        // Game over shows event 9001, marks GameOver[0] on the Title object and plays audio on the
        // Canvas; two returns reload M_F_1 at full hp.
        Assert.Equal(9001, Session.Get<EventCont>("EventPanel").eventnum);
        Assert.True(Session.Get<TitleLoad>("Title").GameOver[0]);
        Assert.True(Session.Get<AudioSource>("Canvas").isPlaying);
        Assert.Contains("[scene] M_F_1\n", s.Do("return", "return"));
        Assert.Equal(30, Chara().hp);
    }

    [Fact]
    public void WaitingEnemyChasesOnSightStopsWhilePausedAndOnContact()
    {
        Session s = Session.OnFloor();
        // Turning left and walking up brings Enemy_2 after the player before escape pauses;
        // paused, it holds still, and after Resume its one hit costs 8 hp.
        s.Do("left x60", "up x36", "escape");
        Vector3 paused = At("Enemy_2");
        Assert.True(paused.x > -8f);
        s.Do("wait 10");
        Assert.Equal(paused, At("Enemy_2"));
        s.Do("click Resume");
        s.Until(() => Chara().hp < 30);
        Assert.Equal(30 - 8, Chara().hp);
        // While touching, it neither moves nor hits again; stepping away lets it follow by more
        // than 1 in x.
        Vector3 touching = At("Enemy_2");
        s.Do("wait 10");
        Assert.Equal(touching, At("Enemy_2"));
        Assert.Equal(30 - 8, Chara().hp);
        s.Do("down x20", "wait 5");
        Assert.True(At("Enemy_2").x > touching.x + 1);
    }

    [Fact]
    public void PickupShowsItsNameForOneSecond()
    {
        Session s = Session.OnFloor();
        // Walking up 32 frames picks up Item_0, adding one potion and removing the object; the
        // message empties within 40 further waits.
        Assert.Contains("Message: ポーションをひろった\n", s.Do("up x32"));
        Assert.Equal(1, Chara().Item[0]);
        Assert.Null(GameObject.Find("Item_0"));
        Assert.Contains("Message: \n", s.Do("wait 40"));
    }
}
