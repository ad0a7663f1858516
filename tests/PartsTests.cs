/*
 * Calls components directly that the scene tests never reach: the audio controller, the file and
 * prefs save stores, CSV reading and writing, and small helpers for animation, movement, prefabs,
 * frame rate and keys. Each test starts a fresh Session, builds its own GameObject and adds
 * components one by one; Host.Step runs a frame where a result depends on Update or on time
 * passing.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Public calls that the scenes don't reach: audio, save stores, CSV, helpers.</summary>
public class PartsTests
{
    [Fact]
    public void AudioSelectsStepsPlaysAndToggles()
    {
        new Session();
        GameObject speaker = new GameObject("Speaker");
        AudioController audio = speaker.AddComponent<AudioController>();
        AudioClip[] clips = { new AudioClip(), new AudioClip(), new AudioClip() };
        audio.audioClip = clips;
        AudioSource source = speaker.GetComponent<AudioSource>();
        Host.Step();
        // audioSetter picks a clip without playing it; the Next and Pre calls step the index by
        // one, and their Play variants also start it.
        audio.audioSetter(1);
        Assert.Equal((clips[1], false), (source.clip, audio.audioIsPlay()));
        audio.audioNextSet();
        Assert.Equal((clips[2], 2), (source.clip, audio.audioSetNo()));
        audio.audioPreSet();
        Assert.Same(clips[1], source.clip);
        audio.audioNextSetPlay();
        Assert.Equal((clips[2], true), (source.clip, audio.audioIsPlay()));
        audio.audioPrePlay();
        Assert.Same(clips[1], source.clip);
        // audioVolumeSetPlay(0, 0) plays clip 0 at volume 0; the source adds deltaTime each frame
        // from Play, so two steps give 2 * deltaTime, and audioLength equals the three clips set.
        audio.audioVolumeSetPlay(0, 0);
        Host.Step();
        Host.Step();
        Assert.Equal((clips[0], 0f, 3), (source.clip, source.volume, audio.audioLength()));
        Assert.Equal(2 * Time.deltaTime, audio.audioPlayTime(), 4);
        audio.audioStop();
        Assert.False(audio.audioIsPlay());
        // Each audioMute() call flips mute, so the pair reads true then false; audioLoop() turned
        // loop on and audioLoop(false) sets it off.
        Assert.Equal((true, false, true, false), (audio.audioMute(), audio.audioMute(), audio.audioLoop(), audio.audioLoop(false)));
    }

    [Fact]
    public void SaveStoresKeepTheirEntries()
    {
        new Session();
        GameObject g = new GameObject("Saver");
        SaveProgram file = g.AddComponent<SaveProgram>();
        SavePrograms prefs = g.AddComponent<SavePrograms>();
        // Dele reports false when slot 0 has no file and true when it removed one; an entry with a
        // space comes back whole.
        Assert.False(file.Dele(0));
        file.Save(0, new[] { "a", "b c" });
        Assert.True(file.FileChecker(0));
        Assert.Equal(new[] { "a", "b c" }, file.Load(0));

        // The test component logs each entry of slot 0 on its first frame and Debug.Log writes to
        // Console.Error, so the error stream is swapped for a StringWriter and restored in
        // finally.
        StringWriter log = new StringWriter();
        TextWriter stderr = System.Console.Error;
        System.Console.SetError(log);
        try
        {
            g.AddComponent<test>();
            Host.Step();
        }
        finally { System.Console.SetError(stderr); }
        Assert.Equal("a\nb c\n", log.ToString());
        Assert.True(file.Dele(0));
        Assert.False(file.FileChecker(0));

        // The prefs store keeps a string array per key and survives a restart with keepSave; after
        // Del or AllDel, Load gives an empty array, not null.
        prefs.Save("k", new[] { "x", "y" });
        prefs.Save("j", new[] { "z" });
        new Session(keepSave: true);
        Assert.Equal(new[] { "x", "y" }, prefs.Load("k"));
        prefs.Del("k");
        Assert.Empty(prefs.Load("k"));
        Assert.Equal(new[] { "z" }, prefs.Load("j"));
        prefs.AllDel();
        Assert.Empty(prefs.Load("j"));
    }

    [Fact]
    public void CsvWrittenReadsBackTheSame()
    {
        new Session();
        GameObject g = new GameObject("Csv");
        CsvReader reader = g.AddComponent<CsvReader>();
        // Row 1 of D_Enemy is checked field by field.
        List<List<string>> enemies = reader.ReadCSV("D_Enemy");
        Assert.Equal(new[] { "26", "10", "30", "1", "ゴブリン" }, enemies[1]);
        List<List<string>> rows = new List<List<string>> { new List<string> { "1", "a" }, new List<string> { "" } };
        g.AddComponent<CsvWriter>().WriteCSV(rows, "T_Written");
        // The written rows include one with a single empty field, which must read back as one
        // empty string; the file under Resources/Data is deleted even on failure.
        try { Assert.Equal(rows, reader.ReadCSV("T_Written")); }
        finally { File.Delete(Application.dataPath + "/Resources/Data/T_Written.csv"); }
    }

    [Fact]
    public void HelpersSetAnimationsMoveCopyCapAndReadKeys()
    {
        new Session();
        GameObject g = new GameObject("Helper");
        AnimationSelector selector = g.AddComponent<AnimationSelector>();
        Animator anim = g.GetComponent<Animator>();
        string[] names = { "Idle", "Walk", "Run" };
        // AnimationSelector sets the bool at the given index true and the others false; with index
        // 3, past the last name, Walk goes back to false.
        selector.AnimationSetterBool(anim, 1, names);
        Assert.Equal((false, true, false), (anim.GetBool("Idle"), anim.GetBool("Walk"), anim.GetBool("Run")));
        selector.AnimationSetterBool(anim, 3, names);
        Assert.False(anim.GetBool("Walk"));

        CharactorMoving moving = g.AddComponent<CharactorMoving>();
        g.AddComponent<Rigidbody2D>();
        g.AddComponent<Rigidbody>();
        // (1, -2) with 3 gives velocity (3, -6), x and y each times the third argument.
        moving.CharactorMove(1, -2, 3);
        Assert.Equal((3f, -6f), (g.GetComponent<Rigidbody2D>().velocity.x, g.GetComponent<Rigidbody2D>().velocity.y));
        // 45 with 2 gives 90 degrees of yaw; with zero angles and a fifth argument of 1 the yaw is
        // back at 0.
        moving.CharactorRotation(0, 45, 0, 2);
        Assert.Equal(90f, g.transform.eulerAngles.y, 3);
        moving.CharactorRotation(0, 0, 0, 1, 1);
        Assert.Equal(0f, g.transform.eulerAngles.y, 3);

        GameObject box = Host.Prefab("Box");
        // PrefubSet(box, 2) makes two clones, numbered (1) and (2) after the clone name.
        g.AddComponent<PrefubCreater>().PrefubSet(box, 2);
        Assert.NotNull(GameObject.Find("Box(Clone)(1)"));
        Assert.NotNull(GameObject.Find("Box(Clone)(2)"));

        Application.targetFrameRate = 60;
        // Adding UnitySystems sets the frame rate to 40 at once, so deltaTime is 0.025 from here
        // on.
        g.AddComponent<UnitySystems>();
        Assert.Equal(40, Application.targetFrameRate);

        KeyGetter keys = g.AddComponent<KeyGetter>();
        Host.Hold("a");
        Host.Step();
        // postKeyDown is true when any listed key went down this frame and false for an empty
        // list; postMoveingKey gives {-1, 0} as a counts as left on the horizontal axis.
        Assert.True(keys.postKeyDown(new[] { "x", "a" }) && keys.postKey(new[] { "a" }) && !keys.postKeyDown(new string[0]));
        Assert.Equal(0f, keys.postKeyTime("a", 1f));
        Assert.Equal(new[] { -1f, 0f }, keys.postMoveingKey());
        Host.Release("a");
        Host.Step();
        Assert.True(keys.postKeyUp(new[] { "a" }) && !keys.postKey(new[] { "a" }));
        // After one held frame and the release, postKeyTime gives 1.025, the passed 1 plus one
        // frame of 0.025; while held it gave 0.
        Assert.Equal(1.025f, keys.postKeyTime("a", 1f), 4);
    }
}
