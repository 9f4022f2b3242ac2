// The controllers' jobs, on scenes that the example program builds as Unity would.
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests run one at a time, as the assembly attribute sets, because every test shares this
/// static state.
/// </summary>
public abstract class SceneTest
{
    // The engine's state and the game's are static: each test starts as the game does.
    protected SceneTest()
    {
        GlobalData.isSound = true;
        GlobalData.LevelNo = 1;
        Time.timeScale = 1;
        Application.isQuit = false;
        Application.openedURL = null;
        SceneManager.sceneToLoad = -1;
        // Only the file is removed; PlayerPrefs keeps the values it read at first use in memory
        // for the whole run.
        File.Delete("PlayerPrefs.txt");
    }

    /// <summary>
    /// Returns the name of the scene a controller asked to load, or null when none was asked for.
    /// </summary>
    protected static string SceneToLoad()
    {
        return SceneManager.sceneToLoad < 0 ? null : SceneManager.scenes[SceneManager.sceneToLoad];
    }
}

public class MainControllerTests : SceneTest
{
    private static Sprite ButtonSprite()
    {
        return Program.Menu.btnSound.GetComponent<Image>().sprite;
    }

    [Fact]
    public void StartShowsTheSpriteOfTheSoundSetting()
    {
        Program.Load("MainScreen");
        // Assert.Same checks the very sprite object held in the field, so a different sprite with
        // the same name fails.
        Assert.Same(Program.Menu.imgSoundOn, ButtonSprite());
        GlobalData.isSound = false;
        Program.Load("MainScreen");
        Assert.Same(Program.Menu.imgSoundOff, ButtonSprite());
    }

    [Fact]
    public void OnSoundTurnsSoundOffAndOnAndClicksOnlyWhenTurnedOn()
    {
        // Off comes first: the first call must leave the click stopped, and only the second,
        // turning sound on, starts it.
        Program.Load("MainScreen");
        Program.Menu.OnSound();
        Assert.False(GlobalData.isSound);
        Assert.Same(Program.Menu.imgSoundOff, ButtonSprite());
        Assert.False(Program.Menu.Sound.isPlaying);
        Program.Menu.OnSound();
        Assert.True(GlobalData.isSound);
        Assert.Same(Program.Menu.imgSoundOn, ButtonSprite());
        Assert.True(Program.Menu.Sound.isPlaying);
    }

    [Fact]
    public void OnPlayLoadsTheLevelScreenWithAClickOnlyWhenSoundIsOn()
    {
        Program.Load("MainScreen");
        Program.Menu.OnPlay();
        Assert.True(Program.Menu.Sound.isPlaying);
        Assert.Equal("LevelScreen", SceneToLoad());
        GlobalData.isSound = false;
        // Reloading gives a fresh Sound, because the first click's isPlaying stays true until Stop
        // is called.
        Program.Load("MainScreen");
        Program.Menu.OnPlay();
        Assert.False(Program.Menu.Sound.isPlaying);
        Assert.Equal("LevelScreen", SceneToLoad());
    }

    [Fact]
    public void OnMoreOpensTheDevelopersStorePage()
    {
        Program.Load("MainScreen");
        Program.Menu.OnMore();
        // Checks the exact URL that OpenURL was given.
        Assert.Equal("https://play.google.com/store/apps/developer?id=Example+Studio", Application.openedURL);
    }

    [Theory]
    [InlineData("OnFB")]
    [InlineData("OnTW")]
    [InlineData("OnReview")]
    public void SocialButtonsClickOnlyWhenSoundIsOn(string handler)
    {
        Program.Load("MainScreen");
        // SendMessage calls the handler by name, private or public.
        Program.Menu.gameObject.SendMessage(handler);
        Assert.True(Program.Menu.Sound.isPlaying);
        GlobalData.isSound = false;
        Program.Load("MainScreen");
        Program.Menu.gameObject.SendMessage(handler);
        Assert.False(Program.Menu.Sound.isPlaying);
    }

    [Fact]
    public void EscapeStopsTimeAndQuitsAndAFrameWithoutItDoesNothing()
    {
        Program.Load("MainScreen");
        // A frame with no key down must leave time and quitting as they were.
        Program.Menu.gameObject.SendMessage("Update");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Application.isQuit);
        Input.keyDown = KeyCode.Escape;
        Program.Menu.gameObject.SendMessage("Update");
        Input.keyDown = KeyCode.None;
        Assert.Equal(0, Time.timeScale);
        Assert.True(Application.isQuit);
    }
}

public class PlayControllerTests : SceneTest
{
    [Fact]
    public void StartShowsOnlyTheLevelPlayedWithTheCarAtItsStart()
    {
        // Level 7 sits at index 6, and its start point is (700, 0, 140).
        GlobalData.LevelNo = 7;
        Program.Load("PlayScreen");
        for (int i = 0; i < 10; i++)
        {
            Assert.Equal(i == 6, Program.Levels[i].activeSelf);
        }
        Assert.Equal(Program.Play.Start7.position, Program.Play.gameObject.transform.position);
        Assert.Equal(Program.Play.Start7.rotation, Program.Play.gameObject.transform.rotation);
        Assert.False(Program.Play.Complete_Screen.activeSelf);
    }

    [Fact]
    public void ABoxIsHiddenWhenHitAndAnotherTagChangesNothing()
    {
        // LevelNo is 1 here, so the shown box is Boxes[0].
        Program.Load("PlayScreen");
        Program.Hit("WALL");
        Assert.True(Program.Boxes[0].activeSelf);
        Assert.False(Program.Play.Complete_Screen.activeSelf);
        Program.Hit("BOX");
        Assert.False(Program.Boxes[0].activeSelf);
    }

    [Fact]
    public void FinishShowsTheCompleteScreenStopsTheCarAndUnlocksTheNextLevelButAfterTheLast()
    {
        GlobalData.LevelNo = 3;
        Program.Load("PlayScreen");
        Program.Hit("FINISH-3");
        Assert.True(Program.Play.Complete_Screen.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.False(Program.Play.gameObject.GetComponent<AudioSource>().isPlaying);
        // Contains tolerates other keys that PlayerPrefs kept in memory from earlier tests.
        Assert.Contains("Level4=1", File.ReadAllLines("PlayerPrefs.txt"));
        // Deleting the file lets the second half check that finishing the last level saves
        // nothing.
        File.Delete("PlayerPrefs.txt");
        GlobalData.LevelNo = 10;
        Program.Load("PlayScreen");
        Program.Hit("FINISH-10");
        Assert.True(Program.Play.Complete_Screen.activeSelf);
        Assert.False(File.Exists("PlayerPrefs.txt"));
    }

    [Fact]
    public void OnNextReloadsWithTheNextLevelButAfterTheLastLoadsTheLevelScreen()
    {
        GlobalData.LevelNo = 3;
        Program.Load("PlayScreen");
        // A time scale of 0 stands for a stopped game, so the check shows OnNext sets it back to
        // 1.
        Time.timeScale = 0;
        Program.Play.OnNext();
        Assert.Equal(4, GlobalData.LevelNo);
        Assert.Equal("PlayScreen", SceneToLoad());
        Assert.Equal(1, Time.timeScale);
        // From level 10 the number stays 10 and the level screen is asked for instead.
        GlobalData.LevelNo = 10;
        Program.Load("PlayScreen");
        Program.Play.OnNext();
        Assert.Equal(10, GlobalData.LevelNo);
        Assert.Equal("LevelScreen", SceneToLoad());
    }

    [Fact]
    public void OnReStartReloadsAndOnMenuLoadsTheMenuAtFullTime()
    {
        Program.Load("PlayScreen");
        Time.timeScale = 0;
        Program.Play.OnReStart();
        Assert.Equal("PlayScreen", SceneToLoad());
        Assert.Equal(1, Time.timeScale);
        // Time is stopped again so the OnMenu check doesn't pass on the 1 that OnReStart left.
        Time.timeScale = 0;
        Program.Play.OnMenu();
        Assert.Equal("MainScreen", SceneToLoad());
        Assert.Equal(1, Time.timeScale);
    }
}
