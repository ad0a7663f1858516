/*
 * Drives the title, item menu, shop, pause menu and Extra screen through Session clicks and keys.
 * Title tests start from a save that Session.WithSave writes, whose slot 0 file sits at
 * AN_Data/save_0.save; floor tests use Session.OnFloor and set CharPoint fields directly before
 * opening a menu. Opening the item menu or shop turns the player's Move off, and closing it turns
 * Move back on.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The title, the item menu, the shop, pause and Extra.</summary>
public class MenuTests
{
    private static CharPoint Chara() { return Session.Get<CharPoint>("MainChara"); }

    [Fact]
    public void DeleteAsksFirstThenRemovesTheSaveAndEndQuits()
    {
        Session s = Session.WithSave(Session.Layout(2, "M_F_3"));
        TitleLoad load = Session.Get<TitleLoad>("Title");
        Assert.True(load.noFirst);
        // Delete only asks first; No closes the question and leaves the save file in place.
        s.Do("click Delete");
        Assert.NotNull(GameObject.Find("Yes"));
        s.Do("click No");
        Assert.Null(GameObject.Find("Yes"));
        Assert.True(File.Exists("AN_Data/save_0.save"));
        s.Do("click Delete", "click Yes");
        Assert.False(File.Exists("AN_Data/save_0.save"));
        // After Yes the file is gone and TitleLoad's fields fall back to the no-save state.
        Assert.Equal((false, 0, null, 0), (load.noFirst, load.Stage, load.SceneName, load.Item[3]));
        Assert.False(Host.Quitting);
        // End quits through Application.Quit, seen here as Host.Quitting.
        s.Do("click End");
        Assert.True(Host.Quitting);
    }

    [Fact]
    public void ItemMenuListsMovesTheHighlightAndUsesItems()
    {
        Session s = Session.OnFloor();
        Chara().Item[0] = 1;
        Chara().Item[3] = 2;
        Chara().hp = 25;
        // The list shows held items only, so the potion and the two magazines fill rows 1 and 2
        // with their counts.
        string shown = s.Do("q");
        Assert.Contains("C_subTitle: Item\nItemF_1: ポーション\nHave_1: ×1\nitem_menu_list_1Used: Use\nItemF_2: マガジン\nHave_2: ×2\n", shown);
        Assert.False(Session.Get<Move>("MainChara").enabled);
        // Two downs leave the highlight on the magazine row, alpha 0.5 while the other row is 0;
        // using it raises maxbullet from 6 to 7.
        s.Do("down", "down");
        Assert.Equal(0.5f, Session.Get<Image>("Item_ListC_1").color.a);
        Assert.Equal(0f, Session.Get<Image>("Item_ListC_0").color.a);
        s.Do("return");
        Assert.Equal((7, 1), (Chara().maxbullet, Chara().Item[3]));
        // Up and return use the potion, taking hp from 25 to the 30 maximum.
        s.Do("up", "return");
        Assert.Equal((30, 0), (Chara().hp, Chara().Item[0]));
        // Of these two presses only one uses a magazine, as one was left, so maxbullet stops at 8.
        s.Do("return", "return");
        Assert.Equal((8, 0), (Chara().maxbullet, Chara().Item[3]));
        s.Do("q");
        Assert.Null(GameObject.Find("ItemPanel"));
        Assert.True(Session.Get<Move>("MainChara").enabled);
    }

    [Fact]
    public void ShopSellsOnlyWhatTheMoneyCovers()
    {
        Session s = Session.OnFloor();
        Chara().Money = 100;
        // Walking down 35 frames reaches the shop, whose list gives prices in place of Use, here
        // お守り at $250.
        string shown = s.Do("down x35", "wait 1");
        Assert.Contains("P: $100\n", shown);
        Assert.Contains("ItemF_7: お守り\nHave_7: ×0\nitem_menu_list_7Used: $250\n", shown);
        Assert.Equal("Shop", Session.Get<Text>("C_subTitle").text);
        // The second item costs 80, taking 100 to 20; another purchase is refused since 20 no
        // longer covers it.
        s.Do("down", "return");
        Assert.Equal((1, 20), (Chara().Item[1], Chara().Money));
        Assert.Equal("$20", Session.Get<Text>("P").text);
        s.Do("return");
        Assert.Equal((1, 20), (Chara().Item[1], Chara().Money));
        s.Do("q", "wait 1");
        Assert.Null(GameObject.Find("ItemPanel"));
        Assert.True(Session.Get<Move>("MainChara").enabled);
        // Calling shop() twice opens and then closes the panel, ending with Move back on.
        Shop shop = Session.Get<Shop>("Canvas");
        shop.shop();
        s.Do("wait 1");
        shop.shop();
        s.Do("wait 1");
        Assert.Null(GameObject.Find("ItemPanel"));
        Assert.True(Session.Get<Move>("MainChara").enabled);
    }

    [Fact]
    public void PauseStopsResumesAndGoesBackToAFreshTitle()
    {
        Session s = Session.WithSave(Session.Layout(0, "M_F_1"));
        // While paused, walking up 10 frames leaves z at 0; after Resume the same keys move 1
        // unit.
        s.Do("click Start", "wait 3", "escape", "up x10");
        Assert.NotNull(GameObject.Find("BackTo_"));
        Assert.Equal(0f, GameObject.Find("MainChara").transform.position.z);
        s.Do("click Resume", "up x10");
        Assert.Null(GameObject.Find("BackTo_"));
        Assert.Equal(1f, GameObject.Find("MainChara").transform.position.z, 3);
        // before must be destroyed on the way back to the title, only one Title object may remain,
        // and noFirst is set again from the save.
        GameObject before = GameObject.Find("Title");
        Assert.Contains("[scene] Title\n", s.Do("escape", "click ToTitle"));
        Assert.False(before);
        Assert.Single(Host.Objects, g => g.name == "Title");
        Assert.True(Session.Get<TitleLoad>("Title").noFirst);
    }

    [Fact]
    public void ExtraLocksEveryReplayWithoutASave()
    {
        Session s = new Session();
        s.Do("wait 80", "click Extra", "wait 1");
        // Without a save every replay button from Eve0 to Eve12 has a null onClick, the locked
        // state.
        for (int i = 0; i <= 12; i++) Assert.Null(Session.Get<Button>("Eve" + i).onClick);
        Assert.Contains("[scene] Title\n", s.Do("escape", "wait 1"));
    }

    [Fact]
    public void ExtraReplaysWhatTheSaveUnlocked()
    {
        Session s = Session.WithSave(Session.Layout(2, "M_F_3"));
        s.Do("click Extra", "wait 1");
        // The layout's save unlocks these four; a locked button is also drawn with a red of 0.
        foreach (int open in new[] { 0, 1, 6, 7 }) Assert.NotNull(Session.Get<Button>("Eve" + open).onClick);
        foreach (int shut in new[] { 2, 5, 8, 11, 12 }) Assert.Null(Session.Get<Button>("Eve" + shut).onClick);
        Assert.Equal(0f, Session.Get<Button>("Eve2").colors.normalColor.r);
        // Eve6 replays the floor 1 game-over text, and finishing it returns to Extra.
        Assert.Contains("Content: 1階で力尽きた……\n", s.Do("click Eve6"));
        Assert.Contains("[scene] Extra\n", s.Do("return", "return"));
    }
}
