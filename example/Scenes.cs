/*
 * Constructs the objects of each scene the host loads. Every scene gets a main camera. Names
 * outside levels get the menu, and each level gets pause and resume buttons, its player head and
 * objects, and a camera that follows the head. Prefabs from Host.Prefab stay out of the scene for
 * the level scripts to copy. Scripts receive prefabs, labels and waypoints by field assignment
 * after AddComponent has already sent their Awake; Start comes only on the next frame, so it sees
 * these values.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code, with the values the engine's inspector would hold.
/// Art is left out: sprites are blank.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Any other scene name, start included, builds the menu.
    /// </summary>
    public static readonly string[] levels = { "snake", "keydoor", "thorns", "runner", "colorwall" };

    /// <summary>
    /// ChangeColor's four colours, given to the runner's gates; the colour walls use three.
    /// </summary>
    static readonly Color[] colours =
    {
        new Color(0.043137256f, 0.972549f, 0.972549f, 1f),
        new Color(0.95686275f, 0.972549f, 0.5372549f, 1f),
        new Color(0.972549f, 0.6156863f, 0.5372549f, 1f),
        new Color(0.5372549f, 0.972549f, 0.5647059f, 1f),
    };

    public static void Build(string scene)
    {
        GameObject camera = Make("Main Camera", "MainCamera", 0, 0, typeof(Camera));
        camera.transform.position = new Vector3(0, 0, -10);
        if (!levels.Contains(scene))
        {
            Menu();
            return;
        }
        Button("pause", typeof(pausegame));
        Button("resume", typeof(startgame));
        // Only colorwall reaches the default arm, because it is the one entry of levels not
        // matched above.
        GameObject head = scene switch
        {
            "snake" => Snake(),
            "keydoor" => KeyDoor(),
            "thorns" => Thorns(),
            "runner" => Runner(),
            _ => ColorWall(),
        };
        var follow = camera.AddComponent<CameraFollow>();
        follow.Player = head;
        follow.smooth = 5;
        follow.Ahead = 1;
    }

    static void Menu()
    {
        GameObject music = Make("music", "Untagged", 0, 0, typeof(AudioSource), typeof(Bgm));
        Button("play", typeof(ChangeScene));
        Button("settings", typeof(Change));
        Button("musicoff", typeof(destroymusic)).GetComponent<destroymusic>().bgm = music;
        Button("quit", typeof(Quitplay));
        Button("pause", typeof(pausegame));
        Button("resume", typeof(startgame));
        foreach (string level in levels)
        {
            // Each level button is named after its level, so click snake finds it. It carries
            // Change1 aimed at that level, plus startgame.
            Button(level, typeof(Change1), typeof(startgame)).GetComponent<Change1>().Scenename = level;
        }
        // The menu's own Player-tagged walker, with a cgcolor trigger three units above it, lets
        // touch colour work there too.
        Make("walker", "Player", 0, 0, typeof(SpriteRenderer), typeof(Collider2D), typeof(PlayerMovement), typeof(BodyColor));
        Make("colour", "cgcolor", 0, 3, typeof(SpriteRenderer), typeof(Collider2D), typeof(ChangeColor)).GetComponent<Collider2D>().isTrigger = true;
    }

    static GameObject Snake()
    {
        var body = Head(typeof(Body)).GetComponent<Body>();
        body.bodyprefab = Host.Prefab("body", typeof(SpriteRenderer));
        body.helpprefab = Host.Prefab("shield", typeof(SpriteRenderer));
        body.hpvalue = Label("life");
        body.value2 = Label("energy");
        body.value3 = Label("score");
        string[] pickups = { "food", "boom", "speed", "marshroom", "poison", "help" };
        // Each pickup prefab is tagged with its own name, so spawned copies carry the same tags as
        // the fixed pickups below.
        Make("spawner", "Untagged", 0, 0, typeof(FoodMake)).GetComponent<FoodMake>().foodprefabs = pickups.Select(p => Tagged(Host.Prefab(p, typeof(Collider2D)), p)).ToArray();
        for (int i = 0; i < pickups.Length; i++)
        {
            // One of each pickup sits in a row at y 8 with x = 5i - 12, from food at -12 to help
            // at 13.
            Make(pickups[i], pickups[i], 5 * i - 12, 8, typeof(Collider2D));
        }
        Make("wall", "wall", 0, -20, typeof(Collider2D));
        return body.gameObject;
    }

    static GameObject KeyDoor()
    {
        var body = Head(typeof(Body2)).GetComponent<Body2>();
        body.bodyprefab = Host.Prefab("body", typeof(SpriteRenderer));
        body.lockdoor = Make("door", "Untagged", 15, 0, typeof(Collider2D));
        Make("key", "key", 5, 5, typeof(Collider2D));
        Make("food", "food", -5, 5, typeof(Collider2D));
        Make("thorn", "thorn", -5, -5, typeof(Collider2D));
        // Two waypoints at (0,-8) and (6,-8); the monster starts on the first.
        Make("monster", "monster", 0, -8, typeof(Collider2D), typeof(Rigidbody2D), typeof(MonsterMove)).GetComponent<MonsterMove>().waypoints = Points(0, -8, 6, -8);
        Make("exit", "Untagged", 20, 0, typeof(Collider2D), typeof(scores)).GetComponent<scores>().scenename = "select";
        return body.gameObject;
    }

    static GameObject Thorns()
    {
        var body = Head(typeof(Body3)).GetComponent<Body3>();
        body.score = Label("score");
        // Segment copies get a trigger collider and the Destroy script, so any touch with a
        // segment is a trigger contact.
        body.bodyprefab = Host.Prefab("body", typeof(SpriteRenderer), typeof(Collider2D), typeof(Destroy));
        body.bodyprefab.GetComponent<Collider2D>().isTrigger = true;
        Make("food", "food", 5, 5, typeof(Collider2D));
        // The routes run as follows: the thorn goes from its start up to y 8, the saw from x 10
        // back to its start at 6, and the spike from y -8 up to its start at -4.
        Make("thorn", "thorn", -6, 4, typeof(Collider2D), typeof(ThornMove)).GetComponent<ThornMove>().waypoint = Points(-6, 4, -6, 8);
        Make("saw", "thorn", 6, -4, typeof(Collider2D), typeof(ThronMove2)).GetComponent<ThronMove2>().waypoints = Points(10, -4, 6, -4);
        Make("spike", "thorn", -6, -4, typeof(Collider2D), typeof(Rigidbody2D), typeof(UpDown)).GetComponent<UpDown>().waypoints = Points(-6, -8, -6, -4);
        Make("blade", "thorn", 8, 8, typeof(Collider2D), typeof(Rotation));
        return body.gameObject;
    }

    static GameObject Runner()
    {
        GameObject head = Head(typeof(Body4));
        // A trigger head makes every contact with it a trigger contact, whatever the other
        // collider is.
        head.GetComponent<Collider2D>().isTrigger = true;
        var body = head.GetComponent<Body4>();
        body.score = Label("score");
        body.bodyprefab = Host.Prefab("body", typeof(SpriteRenderer));
        body.gameprefabs = colours.Select(c => Coloured(Tagged(Host.Prefab("gate", typeof(SpriteRenderer), typeof(Collider2D)), "colorwall"), c)).ToArray();
        body.changecolor = Tagged(Host.Prefab("colour", typeof(SpriteRenderer), typeof(Collider2D), typeof(ChangeColor)), "cgcolor");
        // One live pickup, named colour(Clone), starts 5 units ahead; the prefab itself stays in
        // changecolor for later copies.
        UnityEngine.Object.Instantiate(body.changecolor, new Vector3(5, 0, 0), Quaternion.identity);
        Make("background", "Untagged", 0, 0, typeof(Renderer), typeof(MakeBG)).GetComponent<MakeBG>().speed = 0.1f;
        return head;
    }

    static GameObject ColorWall()
    {
        var body = Head(typeof(colorBody)).GetComponent<colorBody>();
        body.score = Label("score");
        body.bodyprefab = Host.Prefab("body", typeof(SpriteRenderer));
        body.bgprefab = Host.Prefab("ground", typeof(SpriteRenderer));
        Make("food", "food", -5, 5, typeof(Collider2D));
        var walls = Make("walls", "Untagged", 0, 0, typeof(colorMove)).GetComponent<colorMove>();
        // Wall prefabs in the first three colours, tagged colorwall like the runner's gates.
        walls.colorwalls = colours.Take(3).Select(c => Coloured(Tagged(Host.Prefab("wall", typeof(SpriteRenderer), typeof(Collider2D)), "colorwall"), c)).ToArray();
        // The start points are stacked at x 10 with y 3, 0 and -3; the path points lie on y 0 at x
        // 5, 0 and -5.
        walls.startwaypoints = Points(10, 3, 10, 0, 10, -3);
        walls.waypoints = Points(5, 0, 0, 0, -5, 0);
        return body.gameObject;
    }

    /// <summary>
    /// The player's head: tagged Player, with a sprite, a collider and the level's script.
    /// </summary>
    static GameObject Head(Type script) => Make("head", "Player", 0, 0, typeof(SpriteRenderer), typeof(Collider2D), script);

    /// <summary>
    /// A bare Text at the origin; scripts write its text, which show prints.
    /// </summary>
    static GameObject Label(string name) => Make(name, "Untagged", 0, 0, typeof(Text));

    /// <summary>
    /// A button with its click sound, which does not play on awake, and its own scripts.
    /// </summary>
    static GameObject Button(string name, params Type[] scripts)
    {
        GameObject button = Make(name, "Untagged", 0, 0, typeof(Button), typeof(AudioSource), typeof(btPlay));
        // Otherwise the click sound would start on the button's first frame, and show would list
        // every button as playing.
        button.GetComponent<AudioSource>().playOnAwake = false;
        foreach (Type script in scripts)
        {
            button.AddComponent(script);
        }
        return button;
    }

    static GameObject Make(string name, string tag, float x, float y, params Type[] components)
    {
        // The constructor adds the components and sends their Awake, so Awake sees the Untagged
        // tag and the origin, not these values.
        var go = new GameObject(name, components) { tag = tag };
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    static GameObject Tagged(GameObject go, string tag)
    {
        go.tag = tag;
        return go;
    }

    static GameObject Coloured(GameObject go, Color color)
    {
        go.GetComponent<SpriteRenderer>().color = color;
        return go;
    }

    /// <summary>
    /// Waypoint objects at the given x, y pairs.
    /// </summary>
    static Transform[] Points(params float[] xy)
    {
        // Values are read in pairs, and an odd last value is dropped; Points(0, -8, 6, -8) makes
        // two live waypoint objects at (0,-8) and (6,-8).
        return Enumerable.Range(0, xy.Length / 2).Select(i => Make("waypoint", "Untagged", xy[2 * i], xy[2 * i + 1]).transform).ToArray();
    }
}
