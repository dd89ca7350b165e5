// The host's part: the levels the engine would load from scene files, built in code with the
// values the inspector would hold. Art and sound are blank placeholders with names.
using System;
using UnityEngine;

public static class Levels
{
    /// <summary>The level StartMenu loads.</summary>
    public const string Game = "TheTomato3D";

    /// <summary>
    /// Fills Engine.levels by name; this has to run before Engine.Load, which looks the name up in
    /// that dictionary, and calling it again only replaces the same builders.
    /// </summary>
    public static void Register()
    {
        Engine.levels["Start"] = BuildStart;
        Engine.levels[Game] = BuildGame;
        // This level builds nothing but a camera, so anything else it shows must have been kept by
        // DontDestroyOnLoad, since Engine.Load drops every other object.
        Engine.levels["Score"] = () => Camera(new Vector3(0, 1, -10), 0);
        Engine.levels["Test"] = () => new GameObject("Test").AddComponent(typeof(Test));
    }

    /// <summary>
    /// A texture carries only its name here; GUI.DrawTexture records that name, so it is what the
    /// host prints for a drawn image.
    /// </summary>
    static Texture2D Tex(string name) => new Texture2D(name);

    /// <summary>
    /// The object joins the live scene at once, and its components go on in the order given, which
    /// is the order GetComponent searches.
    /// </summary>
    static GameObject Make(string name, string tag, params Type[] components)
    {
        GameObject obj = new GameObject(name) { tag = tag };
        foreach (Type t in components)
            obj.AddComponent(t);
        return obj;
    }

    /// <summary>
    /// Whether the sphere is a trigger matters to Tomato, which bursts only on entering a collider
    /// that is not a trigger.
    /// </summary>
    static Collider Sphere(GameObject obj, float radius, bool trigger)
    {
        Collider c = (Collider)obj.AddComponent(typeof(SphereCollider));
        c.radius = radius;
        c.isTrigger = trigger;
        return c;
    }

    /// <summary>
    /// Pitch turns the camera about x in degrees, and a positive pitch looks down: with 50 the
    /// forward axis becomes about (0, -0.77, 0.64), so from (50, 60, -10) the centre of the view
    /// meets the ground near (50, 0, 40).
    /// </summary>
    static GameObject Camera(Vector3 position, float pitch)
    {
        GameObject cam = Make("Main Camera", "MainCamera", typeof(Camera));
        cam.transform.position = position;
        cam.transform.rotation = Quaternion.Euler(pitch, 0, 0);
        return cam;
    }

    static void BuildStart()
    {
        StartMenu menu = (StartMenu)Camera(new Vector3(0, 1, -10), 0).AddComponent(typeof(StartMenu));
        menu.title = Tex("title");
        menu.font = new GUIStyle();
        menu.font2 = new GUIStyle();
        menu.skin = new GUISkin();
    }

    /// <summary>
    /// Gem(0) gives a prefab named Gem1 with gemNum 0: the name counts from 1 and gemNum from 0.
    /// </summary>
    static GameObject Gem(int n)
    {
        GameObject gem = Make("Gem" + (n + 1), "Gem");
        Sphere(gem, 0.5f, false);
        gem.AddComponent(typeof(Rigidbody));
        ((Gem)gem.AddComponent(typeof(Gem))).gemNum = n;
        gem.AddComponent(typeof(Renderer));
        return Engine.Prefab(gem);
    }

    static void BuildGame()
    {
        // The field spans x and z 0 to 100; the camera looks down on it from behind.
        Camera(new Vector3(50, 60, -10), 50);

        GameObject player = Make("Player", "Player");
        player.transform.position = new Vector3(50, 1, 45);
        ((Collider)player.AddComponent(typeof(CharacterController))).radius = 1;
        player.AddComponent(typeof(Renderer));
        player.AddComponent(typeof(AudioSource));
        // Tomato reaches NewAmufa through FindWithTag("Player") and GetComponent, so this script
        // has to sit on this object, the only live one tagged Player.
        NewAmufa amufa = (NewAmufa)player.AddComponent(typeof(NewAmufa));
        Skill skill = (Skill)player.AddComponent(typeof(Skill));
        GUIScript gui = (GUIScript)player.AddComponent(typeof(GUIScript));

        GameObject tomato = Make("Tomato", "Tomato", typeof(Tomato), typeof(Renderer));
        Sphere(tomato, 0.5f, true);
        // The bomb has the Tomato tag but no Tomato script, and its radius-2 sphere is a trigger,
        // so a falling tomato passes through it instead of bursting.
        GameObject bomb = Make("Bomb", "Tomato", typeof(Bomb));
        Sphere(bomb, 2, true);
        GameObject box = Make("Box", "Objects", typeof(Rigidbody), typeof(Renderer));
        Sphere(box, 1, false);
        // Prefab takes each template out of the live scene, so it never gets Start, Update or
        // OnGUI and FindWithTag never finds it; only its copies from Instantiate act.
        amufa.tmtPrefab = Engine.Prefab(tomato);
        amufa.bombPrefab = Engine.Prefab(bomb);
        amufa.boxPrefab = Engine.Prefab(box);
        amufa.ufoPrefab = Engine.Prefab(Make("UFO", "Untagged", typeof(Renderer)));
        amufa.gemPrefab = Gem(0);
        amufa.gem2Prefab = Gem(1);
        amufa.gem3Prefab = Gem(2);
        amufa.gem4Prefab = Gem(3);
        // AudioSource counts a clip as playing for its length divided by the frame time, so each
        // track plays for about 7200 frames and the gem sound for about 60.
        amufa.BGM = new[] { new AudioClip("BGM1", 120), new AudioClip("BGM2", 120), new AudioClip("BGM3", 120) };
        amufa.getGemSE = new AudioClip("getGemSE", 1);
        amufa.UFOritu = 3;

        skill.needSpeedUp = new[] { 4, 2, 0, 0, 20, 8, 3, 1, 30, 15, 13, 5 };
        skill.needJumpUp = new[] { 5, 3, 0, 0, 15, 7, 3, 1, 40, 15, 10, 5 };
        skill.needBoxUp = new[] { 5, 2, 0, 0, 16, 5, 3, 0, 20, 15, 10, 1 };
        skill.needGemAUp = new[] { 7, 4, 1, 0, 15, 5, 3, 0, 15, 10, 8, 1 };
        skill.needPsiUp = new[] { 8, 3, 1, 0, 10, 5, 2, 0, 15, 10, 3, 1 };
        skill.needGemDUp = new[] { 1, 1, 1, 0, 1, 1, 1, 1, 5, 4, 3, 2 };
        skill.skillBox = new float[] { 2, 5, 10 };
        skill.skillSpeed = new float[] { 8, 10, 12 };
        skill.skillJump = new float[] { 8, 10, 12 };
        skill.skillPsi = new float[] { 7, 10, 14 };

        gui.menuSkin = new GUISkin();
        gui.subSkin = new GUISkin();
        gui.redBar = Tex("redBar");
        gui.blueBar = Tex("blueBar");
        gui.yellowBar = Tex("yellowBar");
        gui.blackBar = Tex("blackBar");
        gui.tmtBarS = Tex("tmtBarS");
        gui.gemIcon = new[] { Tex("gem1"), Tex("gem2"), Tex("gem3"), Tex("gem4") };
        gui.gemDouble = Tex("gemDouble");
        gui.speedIcon = Tex("speedIcon");
        gui.jumpIcon = Tex("jumpIcon");
        gui.boxIcon = Tex("boxIcon");
        gui.gemAIcon = Tex("gemAIcon");
        gui.psiIcon = Tex("psiIcon");
        gui.gemDIcon = Tex("gemDIcon");
        gui.compSkill = Tex("compSkill");
        gui.font = new GUIStyle();
        gui.flag = false;

        // The solid sphere sits on the child tagged Hut, the tag Tomato checks before calling
        // reduceHutHP; the child is placed and then parented, so later moves of ParentHut carry it
        // along.
        GameObject hut = Make("ParentHut", "ParentHut");
        hut.transform.position = new Vector3(50, 0, 60);
        GameObject wall = Make("Hut", "Hut");
        wall.transform.position = hut.transform.position;
        wall.transform.parent = hut.transform;
        Sphere(wall, 6, false);

        Score score = (Score)Make("Score", "Score").AddComponent(typeof(Score));
        score.gemValue = new[] { 10, 30, 100, 500 };
        score.gem = new[] { Tex("gem1"), Tex("gem2"), Tex("gem3"), Tex("gem4") };
        score.gotoStart = Tex("gotoStart");
        score.font = new GUIStyle();
    }
}
