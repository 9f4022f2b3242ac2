// Plays Unity's part for the game's scripts, on the engine stand-in in stubs/: loads each scene by building
// its objects as the scene file would, wiring the controller's public fields and sending Start, then reads
// commands one a line and prints what the screen shows after each.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Program acts as the engine's scene loader and main loop, and its static fields are what the
/// tests read after loading a scene through Load.
/// </summary>
public class Program
{
    /// <summary>
    /// At most one of Menu and Play is set, matching the loaded scene; both are null on
    /// LevelScreen, which Main and Describe take as the level select screen.
    /// </summary>
    public static MainController Menu;
    public static PlayController Play;
    /// <summary>
    /// The arrays are reused and refilled on every PlayScreen load; their ten slots match the level
    /// 1..10 range that Main accepts.
    /// </summary>
    public static GameObject[] Levels = new GameObject[10];
    public static GameObject[] Boxes = new GameObject[10];

    /// <summary>
    /// Array.IndexOf gives -1 for a name not in SceneManager.scenes, and clearing both controllers
    /// first means a LevelScreen load leaves neither set.
    /// </summary>
    public static void Load(string scene)
    {
        SceneManager.loadedScene = Array.IndexOf(SceneManager.scenes, scene);
        Menu = null;
        Play = null;
        if (scene == "MainScreen")
        {
            // Every field is set before Start is sent, as a scene's objects exist before Start
            // runs.
            Menu = new GameObject().AddComponent<MainController>();
            Menu.Sound = new GameObject().AddComponent<AudioSource>();
            Menu.imgSoundOn = new Sprite("SoundOn");
            Menu.imgSoundOff = new Sprite("SoundOff");
            Menu.btnSound = new GameObject();
            Menu.btnSound.AddComponent<Image>();
            Menu.gameObject.SendMessage("Start");
        }
        if (scene == "PlayScreen")
        {
            Play = new GameObject().AddComponent<PlayController>();
            // The car controller and an already playing AudioSource sit on the controller's own
            // object, so a message sent to that object reaches both behaviours, and Describe
            // reports that AudioSource as the engine sound.
            Play.CAR2 = Play.gameObject.AddComponent<RCCCarControllerV2>();
            Play.gameObject.AddComponent<AudioSource>().Play();
            // The click sound is on a separate object, so the car object's AudioSource stays the
            // one Describe reads.
            Play.Sound = new GameObject().AddComponent<AudioSource>();
            Play.Complete_Screen = new GameObject();
            for (int i = 0; i < 10; i++)
            {
                Levels[i] = new GameObject();
                Boxes[i] = new GameObject();
                Boxes[i].tag = "BOX";
                Boxes[i].AddComponent<Collider>();
                Transform start = new GameObject().transform;
                // For i = 2 the start is (200, 0, 40) with rotation (0, sin 0.6, 0, cos 0.6), a
                // turn of 1.2 radians about y, so each level's start differs.
                start.position = new Vector3(100 * i, 0, 20 * i);
                start.rotation = new Quaternion(0, MathF.Sin(0.3f * i), 0, MathF.Cos(0.3f * i));
                // Fills the public fields Level1..Level10 and Start1..Start10 by name; a name with
                // no such field makes GetField return null and SetValue throw.
                typeof(PlayController).GetField("Level" + (i + 1)).SetValue(Play, Levels[i]);
                typeof(PlayController).GetField("Start" + (i + 1)).SetValue(Play, start);
            }
            Play.gameObject.SendMessage("Start");
        }
    }

    // The car drives into a trigger with that tag: BOX is the shown level's box.
    public static void Hit(string tag)
    {
        Collider collider;
        if (tag == "BOX")
        {
            collider = Boxes[Array.FindIndex(Levels, level => level.activeSelf)].GetComponent<Collider>();
        }
        else
        {
            collider = new GameObject().AddComponent<Collider>();
            collider.gameObject.tag = tag;
        }
        Play.gameObject.SendMessage("OnTriggerEnter", collider);
    }

    static void Main()
    {
        Load("MainScreen");
        string line;
        while (!Application.isQuit && (line = Console.ReadLine()) != null)
        {
            // screen is null only on the level select screen.
            MonoBehaviour screen = Menu != null ? Menu : Play;
            string[] words = line.Trim().Split(' ');
            int levelNo;
            // GetMethod(string) finds public methods only, so only the controller's public On
            // handlers are accepted.
            if (screen != null && line.StartsWith("On") && screen.GetType().GetMethod(line) != null)
            {
                screen.gameObject.SendMessage(line);
            }
            else if (screen != null && line == "key Escape")
            {
                // The key is down for this one Update and cleared after, so later frames don't see
                // it.
                Input.keyDown = KeyCode.Escape;
                screen.gameObject.SendMessage("Update");
                Input.keyDown = KeyCode.None;
            }
            else if (Play != null && words.Length == 2 && words[0] == "hit")
            {
                Hit(words[1]);
            }
            else if (screen == null && words.Length == 2 && words[0] == "level" && int.TryParse(words[1], out levelNo) && levelNo >= 1 && levelNo <= 10)
            {
                GlobalData.LevelNo = levelNo;
                Application.LoadLevel("PlayScreen");
            }
            else
            {
                Console.WriteLine("commands: OnPlay OnSound OnMore OnFB OnTW OnReview (menu), OnNext OnReStart OnMenu, hit TAG (play screen), level 1..10 (level screen), key Escape");
                continue;
            }
            // isPlaying stays true until Stop, so stopping the click here lets the next command's
            // click be seen afresh.
            AudioSource click = Menu != null ? Menu.Sound : Play != null ? Play.Sound : null;
            bool clicked = click != null && click.isPlaying;
            if (clicked)
            {
                click.Stop();
            }
            // A scene that a command asked for is loaded only after the command, and sceneToLoad
            // is cleared before Load so it runs once.
            if (SceneManager.sceneToLoad >= 0)
            {
                string scene = SceneManager.scenes[SceneManager.sceneToLoad];
                SceneManager.sceneToLoad = -1;
                Load(scene);
            }
            Console.WriteLine(Describe(clicked));
        }
    }

    static string Describe(bool clicked)
    {
        string text = SceneManager.scenes[SceneManager.loadedScene] + ": ";
        if (Menu != null)
        {
            text += "sound " + (GlobalData.isSound ? "on" : "off") + ", button shows " + Menu.btnSound.GetComponent<Image>().sprite.name;
        }
        else if (Play != null)
        {
            int shown = Array.FindIndex(Levels, level => level.activeSelf);
            Vector3 car = Play.gameObject.transform.position;
            text += "level " + (shown + 1) + " shown, car at (" + car.x + ", " + car.y + ", " + car.z + "), box " + (Boxes[shown].activeSelf ? "shown" : "hidden")
                + ", complete screen " + (Play.Complete_Screen.activeSelf ? "shown" : "hidden") + ", time scale " + Time.timeScale
                + ", engine sound " + (Play.gameObject.GetComponent<AudioSource>().isPlaying ? "playing" : "stopped");
        }
        else
        {
            text += "level select shown (pick one with: level N)";
        }
        if (clicked)
        {
            text += ", click played";
        }
        // The URL is cleared once reported, so each opening shows on one line only.
        if (Application.openedURL != null)
        {
            text += ", opened " + Application.openedURL;
            Application.openedURL = null;
        }
        // The saved file is read on every line, so once written it is reported after every later
        // command.
        if (File.Exists("PlayerPrefs.txt"))
        {
            text += ", saved " + string.Join(" ", File.ReadAllLines("PlayerPrefs.txt"));
        }
        if (Application.isQuit)
        {
            text += ", quit";
        }
        return text;
    }
}
