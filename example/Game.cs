// Plays Unity's part: builds the scenes with the real scripts, art left blank, and runs typed commands.
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using static System.Console;

public static class Game
{
    /// <summary>
    /// Only these names pass press and release; the arrow names equal KeyCode.ToString in the stub
    /// Input, while the digits are seen only through Input.GetKey with a string.
    /// </summary>
    static readonly string[] keys = "UpArrow LeftArrow RightArrow 0 1 2".Split();

    public static void Load()
    {
        SceneManager.scenes = new System.Action[] { Menu, Race, Practice };
        SceneManager.LoadScene(0);
    }

    public static void Command(string line)
    {
        // Word gives an empty string past the end, so a missing argument fails its case's guard
        // instead of throwing.
        var words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
        string Word(int i) => i < words.Length ? words[i] : "";
        // Both names are looked up for every command; a name not in the scene, including a
        // prefab's, gives null.
        GameObject target = GameObject.Find(Word(1)), other = GameObject.Find(Word(2));
        // A failed when-guard drops through to default, so bad arguments print the unknown-command
        // message.
        switch (Word(0))
        {
            case "press" when keys.Contains(Word(1)):
                Input.Press(Word(1));
                break;
            case "release" when keys.Contains(Word(1)):
                Input.Release(Word(1));
                break;
            // Each step is 1/60 s, so frames 60 advances Time.time by one second.
            case "frames" when int.TryParse(Word(1), out int count):
                for (int i = 0; i < count; i++)
                    Engine.Step(1 / 60f);
                break;
            // SendMessage in the guard does the work; the empty body is reached only if some
            // script on the object had the method.
            case "click" when target != null && target.SendMessage(Word(2)):
                break;
            case "touch" when target != null && other != null:
                Engine.Touch(target, other);
                break;
            case "load" when int.TryParse(Word(1), out int scene) && scene >= 0 && scene < SceneManager.scenes.Length:
                SceneManager.LoadScene(scene);
                break;
            case "show" when target != null:
                WriteLine($"{target.name} active={target.activeSelf} position={target.transform.position} euler={target.transform.eulerAngles}");
                // Skip(1) drops the Transform, which the stub always puts first and which the line
                // above prints; DeclaredOnly leaves out inherited fields such as gameObject.
                foreach (var c in target.GetComponents<Component>().Skip(1))
                    WriteLine($"  {c.GetType().Name} " + string.Join(" ", c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select(f => f.Name + "=" + Format(f.GetValue(c)))));
                break;
            default:
                WriteLine("unknown command or object: " + line);
                break;
        }
    }

    /// <summary>
    /// Engine objects print as their names, a component as its object's, and collections item by
    /// item, as in [Player0, Player1]; null prints as empty. Component must come before Object,
    /// which it derives from.
    /// </summary>
    static string Format(object value) => value switch
    {
        Component component => component.gameObject.name,
        Object engineObject => engineObject.name,
        IEnumerable items and not string => "[" + string.Join(", ", items.Cast<object>().Select(Format)) + "]",
        _ => "" + value
    };

    /// <summary>
    /// Players sit along z at 10 * (i - 4): Player0 at -40, Player4 at 0, Player7 at 30; both menu
    /// scripts get the same players, sprites and name image.
    /// </summary>
    static void Menu()
    {
        var players = new GameObject[8];
        var names = new Sprite[8];
        for (int i = 0; i < 8; i++)
        {
            players[i] = Place("Player" + i, 0, 10 * (i - 4));
            names[i] = new Sprite { name = "Name" + i };
        }
        var playerName = new GameObject("PlayerName");
        playerName.AddComponent<Image>();
        var menu = new GameObject("Menu").AddComponent<UI_PlayerMOve>();
        menu.objPlayers = players;
        menu.BtnSprites = names;
        menu.objPlayerName = playerName;
        menu.objBtnLeft = new GameObject("BtnLeft");
        menu.objBtnRight = new GameObject("BtnRight");
        var quick = new GameObject("MenuQuick").AddComponent<UI>();
        quick.objPlayers = players;
        quick.BtnSprites = names;
        quick.objPlayerName = playerName;
        var logo = new GameObject("Logo");
        logo.SetActive(false);
        new GameObject("Camera").AddComponent<CameraActions>().objLogo = logo;
        new GameObject("Landing").AddComponent<landing>();
    }

    /// <summary>
    /// Spawn point at (0, 0, 10), camera offset (0, 3, -8); the fall zone at y -20 holds the reborn
    /// point at y 2, and the Timer writes to a Text on the clock object itself.
    /// </summary>
    static void Race()
    {
        var camera = new GameObject("Camera").AddComponent<SpawnFollow>();
        camera.pfPlayers = Players();
        camera.spawnPoint = Place("SpawnPoint", 0, 10).transform;
        camera.v3Pos = new Vector3(0, 3, -8);
        foreach (var checkPoint in new[] { "CheckPoint1", "CheckPoint2" })
            new GameObject(checkPoint) { tag = checkPoint }.AddComponent<Collider>();
        var fallZone = Place("FallZone", -20, 0);
        fallZone.AddComponent<Collider>();
        fallZone.AddComponent<Reborn>().objRebornPoint = Place("RebornPoint", 2, 0);
        var clock = new GameObject("Clock");
        clock.AddComponent<Timer>().txtTimer = clock.AddComponent<Text>();
    }

    static void Practice()
    {
        var manager = new GameObject("GameManager").AddComponent<SpawnGB>();
        manager.pfPlayers = Players();
        manager.spawnPoint = Place("SpawnPoint", 0, 10).transform;
        var glider = new GameObject("Glider") { tag = "Player" };
        glider.AddComponent<Rigidbody>();
        glider.AddComponent<Collider>();
        glider.AddComponent<PushPlayer>();
        var camera = new GameObject("Camera").AddComponent<Follow>();
        camera.objTarget = glider;
        camera.v3Pos = new Vector3(0, 3, -8);
    }

    /// <summary>
    /// Each call makes eight new prefabs that share one new in-scene LapTime text, which their
    /// copies share too.
    /// </summary>
    static GameObject[] Players()
    {
        var lapTime = new GameObject("LapTime").AddComponent<Text>();
        var prefabs = new GameObject[8];
        for (int i = 0; i < 8; i++)
        {
            // Out of the scene a prefab is neither found nor updated; its Instantiate copies,
            // named like Player5(Clone), are.
            var prefab = prefabs[i] = new GameObject("Player" + i, inScene: false);
            prefab.tag = "Player";
            prefab.AddComponent<Rigidbody>();
            prefab.AddComponent<Collider>();
            prefab.AddComponent<Run>();
            prefab.AddComponent<Animator>();
            prefab.AddComponent<AnimatorControl>();
            prefab.AddComponent<TimerStartEnd>().txtTimer = lapTime;
        }
        return prefabs;
    }

    static GameObject Place(string name, float y, float z)
    {
        var placed = new GameObject(name);
        placed.transform.position = new Vector3(0, y, z);
        return placed;
    }
}
