// The host's part: builds each scene as Unity's scene files would, with the objects, components,
// inspector values and button bindings that the scripts look up. Art and sound are blank placeholders.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Host.Load looks up these builders by scene name and runs one each time that scene loads.
    /// </summary>
    public static void Register()
    {
        Host.Register("Logo", Logo);
        Host.Register("Title", Title);
        Host.Register("Loading", () => Obj("Loading").AddComponent<LoadSystem>());
        for (int n = 1; n <= 6; n++)
        {
            // A copy for each pass: the for-loop variable is shared by all passes, so lambdas that
            // captured n itself would all see 7 once the loop had ended.
            int floor = n;
            Host.Register("M_F_" + n, () => Floor(floor, false));
            // Rooms go from M_M_1 to M_M_5; M_M_6 is the ending scene below.
            if (n < 6) Host.Register("M_M_" + n, () => Floor(floor, true));
        }
        Host.Register("M_M_6", Ending);
        Host.Register("Extra", Extra);
    }

    private static void Logo()
    {
        GameObject logo = Obj("Logo");
        logo.AddComponent<gotitle>();
        logo.AddComponent<UnitySystems>();
    }

    private static void Title()
    {
        GameObject title = Obj("Title");
        title.AddComponent<SaveProgram>();
        title.AddComponent<TitleLoad>();
        ButtonAction action = title.AddComponent<ButtonAction>();
        GameObject menu = Obj("TitleMenu");
        Press("Start", menu, action.GameStart);
        Press("Delete", menu, action.DelButton);
        Press("Extra", menu, action.Extra);
        Press("End", menu, action.GameEnd);
        GameObject confirm = Obj("Confirm", menu);
        Press("Yes", confirm, action.Del);
        Press("No", confirm, action.notDel);
        // The builder runs inside Host.Load while building is above zero, so hiding the dialog now
        // keeps its buttons from waking until it is shown.
        confirm.SetActive(false);
        action.DELBUTTONS = confirm;
    }

    /// <summary>A floor M_F_n, or with room the middle room M_M_n after it.</summary>
    private static void Floor(int n, bool room)
    {
        GameObject chara = Chara();
        chara.AddComponent<Item_get>();
        EventCatcher catcher = chara.AddComponent<EventCatcher>();
        // Nineteen flags, all set true.
        catcher.eventswith = new bool[19];
        for (int i = 0; i < catcher.eventswith.Length; i++) catcher.eventswith[i] = true;
        chara.AddComponent<SaveProgram>();
        BackTitle back = chara.AddComponent<BackTitle>();
        Sphere(chara, 0.5f, false);
        // A prefab is left out of Host.objects, so Find and the frame loop never see it; Shot is
        // given it to copy.
        GameObject bullet = Host.Prefab("Bullet");
        bullet.AddComponent<Bullet>();
        Sphere(bullet, 0.25f, false);
        // Finds the child Cube that Chara just made; each scene holds only one object of that
        // name.
        GameObject.Find("Cube").GetComponent<Shot>().obj = bullet;
        // Obj takes x, then z, then y, so the camera stands at (0, 4, -6): behind the start and
        // above it.
        Obj("Main Camera", null, 0, -6, 4).AddComponent<CameraControll>();

        GameObject canvas = Obj("Canvas");
        AudioController audio = canvas.AddComponent<AudioController>();
        // Two blank clips.
        audio.audioClip = new[] { new AudioClip(), new AudioClip() };
        EventSwither swither = canvas.AddComponent<EventSwither>();
        Item_Cont items = canvas.AddComponent<Item_Cont>();
        Shop shop = canvas.AddComponent<Shop>();
        canvas.AddComponent<KeyGetter>();
        canvas.AddComponent<CsvReader>();
        Label("HP", canvas).gameObject.AddComponent<HP>();
        Label("Message", canvas);
        Label("Floar", canvas).gameObject.AddComponent<FloarMessage>();
        // Four blank sprites for the face.
        GameObject face = Face("Face", canvas, 4);
        face.AddComponent<S_image>();
        Picture("Fade", canvas).gameObject.AddComponent<ImageFadeOut>();

        GameObject panel = Obj("ItemPanel", canvas);
        Label("C_subTitle", panel);
        Label("P", panel);
        // Labels are numbered 1 to 10 and pictures 0 to 9, so pass 1 makes ItemF_1 and
        // Item_ListC_0.
        for (int i = 1; i <= 10; i++)
        {
            Label("ItemF_" + i, panel);
            Label("Have_" + i, panel);
            Label("item_menu_list_" + i + "Used", panel);
            Picture("Item_ListC_" + (i - 1), panel);
        }
        panel.SetActive(false);
        // Item_Cont and Shop share one item panel, which starts hidden.
        items.item_UI = panel;
        shop.item_UI = panel;
        swither.EventObj = new[] { EventPanel(canvas) };
        // EventSwither is given the event panel to show and the face to hide.
        swither.notEventObj = new[] { face };

        GameObject pause = Obj("BackTo_", canvas);
        Press("Resume", pause, back.Plays);
        Press("ToTitle", pause, back.BackTitles);
        pause.SetActive(false);
        back.BackTo = pause;

        // Every floor and room has trigger E7000 four units behind the start.
        Trigger("E7000", 0, -4);
        if (room)
        {
            // Only M_M_1 has E18. Rooms stop here with no item or enemies.
            if (n == 1) Trigger("E18", 0, 3);
            Trigger("E8002", 0, 6);
            return;
        }
        // Floor n holds item n-1: M_F_1 places Item_0 at z 4.
        GameObject item = Obj("Item_" + (n - 1), null, 0, 4);
        item.AddComponent<CsvReader>();
        item.AddComponent<Item_info>();
        Sphere(item, 0.5f, true);
        // Floor n has its own trigger En at z 8, and every floor has E8001 at z 14.
        Trigger("E" + n, 0, 8);
        Trigger("E8001", 0, 14);

        // One enemy patrols three points to the right and chases on sight; one waits to the left.
        GameObject[] points = { Trigger("Point_1", 8, 0), Trigger("Point_2", 8, 6), Trigger("Point_3", 8, 12) };
        GameObject patrol = Obj("EnemyPatrol", null, 8, 0);
        patrol.AddComponent<NaviPatrol>().point = points;
        Sphere(patrol, 0.5f, true);
        // Enemy_1 is a child of EnemyPatrol and shares its root, so Host's physics never tests
        // their spheres against each other.
        Enemy(Obj("Enemy_1", patrol, 8, 0)).AddComponent<Watcher>();
        GameObject waiting = Obj("Enemy_2", null, -8, 0);
        waiting.AddComponent<Navis>();
        waiting.AddComponent<Navprograms>();
        Enemy(waiting);
    }

    private static void Ending()
    {
        GameObject status = Obj("Status");
        status.AddComponent<Text>();
        status.AddComponent<showPara>();
        Obj("GoTitle").AddComponent<GoTitle>();
    }

    /// <summary>Replays of the events that the save has unlocked.</summary>
    private static void Extra()
    {
        GameObject canvas = Obj("Canvas");
        ImageSetter setter = canvas.AddComponent<ImageSetter>();
        EventSwither swither = canvas.AddComponent<EventSwither>();
        canvas.AddComponent<KeyGetter>();
        canvas.AddComponent<BackTitle>();
        GameObject menu = Obj("Menu", canvas);
        // Thirteen ids, bound to buttons Eve0 to Eve12: Eve0 plays 8001 and Eve12 plays 18.
        int[] events = { 8001, 8002, 8003, 8004, 8005, 8006, 9001, 9002, 9003, 9004, 9005, 9006, 18 };
        for (int i = 0; i < events.Length; i++)
        {
            // A copy for each pass, for the same reason as in Register: the lambda must not
            // capture the shared i.
            int id = events[i];
            Press("Eve" + i, menu, () => setter.events(id));
        }
        swither.EventObj = new[] { EventPanel(canvas) };
        swither.notEventObj = new[] { menu };
        GameObject chara = Chara();
        // The character stands still and cannot shoot here.
        chara.GetComponent<Move>().enabled = false;
        GameObject.Find("Cube").GetComponent<Shot>().enabled = false;
    }

    /// <summary>MainChara with its child Cube, which shoots.</summary>
    private static GameObject Chara()
    {
        GameObject chara = Obj("MainChara");
        chara.AddComponent<Move>().speed = 0.1f;
        chara.AddComponent<CharactorMoving>();
        chara.AddComponent<KeyGetter>();
        CharPoint point = chara.AddComponent<CharPoint>();
        point.hp = 30;
        point.maxbullet = 6;
        point.reloadtime = 1.5f;
        // The Cube sits half a unit ahead of the character, which is at the origin.
        GameObject cube = Obj("Cube", chara, 0, 0.5f);
        cube.AddComponent<Shot>();
        cube.AddComponent<KeyGetter>();
        return chara;
    }

    private static GameObject EventPanel(GameObject canvas)
    {
        GameObject panel = Obj("EventPanel", canvas);
        panel.AddComponent<CsvReader>();
        panel.AddComponent<KeyGetter>();
        panel.AddComponent<EventCont>();
        Label("Talker", panel);
        Label("Content", panel);
        foreach (string name in new[] { "Left_Main", "Right_Main", "EventMain", "Main", "Left_Sub", "Right_Sub" })
            Face(name, panel, 13);
        panel.SetActive(false);
        return panel;
    }

    private static GameObject Enemy(GameObject enemy)
    {
        enemy.AddComponent<Enemy_Info>();
        enemy.AddComponent<CsvReader>();
        // A solid 1.5-unit body for contact, and a 4-unit trigger around it.
        Sphere(enemy, 1.5f, false);
        Sphere(enemy, 4f, true);
        return enemy;
    }

    /// <summary>
    /// The order is x, then z, then an optional height y, so objects stand on the ground unless y
    /// is given.
    /// </summary>
    private static GameObject Obj(string name, GameObject parent = null, float x = 0, float z = 0, float y = 0)
    {
        GameObject g = new GameObject(name);
        // The parent is set before the position, so the position given is in world space.
        if (parent) g.transform.parent = parent.transform;
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    private static GameObject Trigger(string name, float x, float z)
    {
        GameObject g = Obj(name, null, x, z);
        Sphere(g, 0.5f, true);
        return g;
    }

    private static void Sphere(GameObject g, float radius, bool trigger)
    {
        Collider c = g.AddComponent<Collider>();
        c.radius = radius;
        c.isTrigger = trigger;
    }

    private static Text Label(string name, GameObject parent) { return Obj(name, parent).AddComponent<Text>(); }
    private static Image Picture(string name, GameObject parent) { return Obj(name, parent).AddComponent<Image>(); }

    private static void Press(string name, GameObject parent, Action click)
    {
        Obj(name, parent).AddComponent<Button>().onClick.AddListener(click);
    }

    /// <summary>An image that shows one of count blank sprites, chosen by ImageChenge.</summary>
    private static GameObject Face(string name, GameObject parent, int count)
    {
        GameObject g = Picture(name, parent).gameObject;
        imageChenger changer = g.AddComponent<imageChenger>();
        changer.textuer = new Sprite[count];
        for (int i = 0; i < count; i++) changer.textuer[i] = new Sprite();
        g.AddComponent<ImageChenge>();
        return g;
    }
}
