/*
 * Exercises both scenes built by Program.Load through xUnit facts, checking console output,
 * PlayerPrefsX keys, what Find still sees, and Time and AudioListener values. Menu and Level load
 * a scene and play one frame so Start has run before a test acts. The constructor points Console
 * at a fresh writer and resets the stored keys and GameManagerAM.Counter, and Load empties the
 * scene. Time, AudioListener.volume and GameManager.Instance carry over between tests.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Tests
{
    /// <summary>
    /// xUnit makes a new instance for each fact, so this writer collects only one test's output.
    /// </summary>
    StringWriter output = new StringWriter();

    public Tests ()
    {
        Console.SetOut(output);
        PlayerPrefsX.keys.Clear();
        GameManagerAM.Counter = 0;
    }

    static bool Shown (string name)
    {
        return GameObject.Find(name) != null;
    }

    static main_menu_script Menu ()
    {
        main_menu_script menu = (main_menu_script)Program.Load("MainMenu");
        Time.Run(Time.frame);
        return menu;
    }

    static GameManagerAM Level (string car = "2")
    {
        GameManagerAM game = (GameManagerAM)Program.Load("Level", "3", car);
        Time.Run(Time.frame);
        return game;
    }

    [Fact]
    public void MainMenuShowsAdsAndSoundOn ()
    {
        Menu();
        Assert.Equal("AdMob: banner\nUnity Ads: interstitial\n", output.ToString());
        Assert.True(Shown("SoundON") && !Shown("SoundOFF"));
    }

    [Fact]
    public void SoundButtonsMuteAndRestore ()
    {
        main_menu_script menu = Menu();
        menu.SoundOn();
        Assert.True(AudioListener.volume == 0 && Shown("SoundOFF") && !Shown("SoundON"));
        menu.SoundOFfBtn();
        Assert.True(AudioListener.volume == 1 && Shown("SoundON") && !Shown("SoundOFF"));
    }

    [Fact]
    public void PlayShowsLoadingAndLoadsLevelSelectionThreeSecondsLater ()
    {
        main_menu_script menu = Menu();
        // timeScale is zeroed first to show that play sets it back to 1, which the wait below
        // needs because WaitForSeconds counts scaled time.
        Time.timeScale = 0;
        menu.play();
        Assert.True(Shown("Loading") && Time.timeScale == 1);
        // 2.9 s rounds to 186 frames (2.90625 s), short of three seconds; the 0.1 s below adds 6
        // frames, reaching 192, which is exactly 3 s.
        Time.Run(2.9f);
        Assert.DoesNotContain("Level_Selection", output.ToString());
        Time.Run(0.1f);
        Assert.EndsWith("Loading scene Level_Selection\n", output.ToString());
        Assert.Empty(GameObject.scene);
    }

    [Fact]
    public void StoreButtonsOpenPagesAndExitQuits ()
    {
        main_menu_script menu = Menu();
        menu.RateUS();
        menu.more();
        menu.Exit();
        Assert.EndsWith("Opening https://play.google.com/store/apps/details?id=com.examplestudio.game\nOpening https://play.google.com/store/apps/developer?id=Example+Studio&hl=en\nQuit\n", output.ToString());
    }

    [Fact]
    public void FirstLaunchUnlocksCarsAndLevelsAndLaterLaunchesChangeNothing ()
    {
        Menu();
        Assert.Equal(13, PlayerPrefsX.keys.Count);
        Assert.DoesNotContain(false, PlayerPrefsX.keys.Values);
        Assert.True(PlayerPrefsX.keys["car4"] && PlayerPrefsX.keys["level10"]);
        PlayerPrefsX.keys.Clear();
        // With only isFirstTime stored as true, the second launch must write nothing, so one key
        // remains.
        PlayerPrefsX.SetBool("isFirstTime", true);
        Menu();
        Assert.Single(PlayerPrefsX.keys);
    }

    [Fact]
    public void LevelIsFrozenUntilGameStart ()
    {
        GameManagerAM game = Level();
        Time.Run(1);
        Assert.True(Time.timeScale == 0 && Shown("Level_Objective") && !Shown("Player"));
        game.Game_Start();
        Time.Run(Time.frame);
        Assert.True(Time.timeScale == 1 && !Shown("Level_Objective") && Shown("Player"));
    }

    [Fact]
    public void PauseFreezesAndResumeRuns ()
    {
        GameManagerAM game = Level();
        game.Game_Start();
        game.Show_Pause_panal();
        Time.Run(Time.frame);
        Assert.True(Time.timeScale == 0 && Shown("Paus_Panel"));
        game.ReSume();
        Time.Run(Time.frame);
        Assert.True(Time.timeScale == 1 && !Shown("Paus_Panel"));
    }

    [Fact]
    public void ClearingEveryEnemyCompletesTheLevelOnceUnlocksTheNextAndFreezesLater ()
    {
        Level().Game_Start();
        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy"))
        {
            enemy.SetActive(false);
        }
        // Level() loads level 3, so completion should unlock level4; 1.9 s shows the panel while
        // time still runs, and after 2 s more it is frozen.
        Time.Run(1.9f);
        Assert.True(Shown("Level_Complection") && PlayerPrefsX.keys["level4"] && Time.timeScale == 1);
        Time.Run(2);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Game  Complete\n", output.ToString());
    }

    [Fact]
    public void LevelFailedShowsAfterOneSecondOfRunningPlayOnly ()
    {
        GameManagerAM game = Level();
        game.Game_Failed();
        // While frozen, timeScale is 0, so these 128 frames add nothing to Time.time and the wait
        // after Game_Failed does not advance.
        Time.Run(2);
        game.Game_Start();
        // 0.9 s is 58 frames, short of one second of play; 0.2 s more adds 13, for 71 frames or
        // about 1.11 s.
        Time.Run(0.9f);
        Assert.False(Shown("Level_Failed"));
        Time.Run(0.2f);
        Assert.True(Shown("Level_Failed"));
    }

    [Fact]
    public void RestartRotatesInterstitialsAndLoadsLevelSelection ()
    {
        // The constructor resets Counter once per test, not per Level, so the four restarts expect
        // the networks in turn, wrapping back to Unity Ads on the fourth.
        foreach (string network in new[] { "Unity Ads", "AdMob", "Chartboost", "Unity Ads" })
        {
            Level().ReStart();
            Assert.EndsWith(network + ": interstitial\nLoading scene Level_Selection\n", output.ToString());
        }
    }

    [Fact]
    public void ExitFromALevelRunsTimeAndLoadsMainMenu ()
    {
        GameManagerAM game = Level();
        game.Exit();
        Assert.False(game.gamestop);
        Assert.Equal("Loading scene MainMenu\nExit\n", output.ToString());
        Assert.Empty(GameObject.scene);
    }

    [Fact]
    public void ObjectiveIsTypedWithSoundOnlyWhilePlayRuns ()
    {
        GameManagerAM game = Level();
        Text text = GameObject.Find("HUD").GetComponent<Text>();
        Time.Run(1);
        Assert.True(text.text == "D" && text.GetComponent<AudioSource>().isPlaying);
        game.Game_Start();
        Time.Run(0.5f);
        // Ten letters at 0.05 s, less what whole frames round off.
        Assert.InRange(text.text.Length, 8, 11);
        Time.Run(1);
        Assert.Equal("Destroy every enemy", text.text);
    }

    [Fact]
    public void PilotClimbsTwoSecondsAfterMoving ()
    {
        GameManagerAM game = Level();
        Animator anim = game.Player.GetComponent<Animator>();
        game.Game_Start();
        // 1.9 s is 122 frames, under two seconds; the next 0.2 s adds 13, for 135 frames or about
        // 2.11 s.
        Time.Run(1.9f);
        Assert.Null(anim.state);
        Time.Run(0.2f);
        Assert.True(anim.state == "climb" && !anim.GetComponent<AudioSource>().enabled);
        float height = anim.gameObject.transform.position.y;
        // A further 64 frames must raise the pilot by 1, checked to two decimal places.
        Time.Run(1);
        Assert.Equal(height + 1, anim.gameObject.transform.position.y, 2);
    }

    [Fact]
    public void SelectedCarPicksItsHelicopter ()
    {
        // Only Helicopter1 to Helicopter3 sit under Helicopters, so car 2 is expected to pick
        // Helicopter2 and car 4 to leave car null.
        Level("2").Game_Start();
        Time.Run(Time.frame);
        Assert.Same(GameObject.Find("Helicopter2"), GameManager.Instance.car);
        Level("4").Game_Start();
        Time.Run(Time.frame);
        Assert.Null(GameManager.Instance.car);
    }
}
