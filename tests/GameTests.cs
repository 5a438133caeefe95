/*
 * Plays the game's scenes end to end by sending text commands (click, wait, move, key) to the
 * console Player, then checks the scene name, which objects are active, UI text, PlayerPrefs and
 * the console lines printed. Each test starts again through Player.Start. StartAtMainMenu also
 * clears the menu flag and the ad counter and waits past the splash, and StartLevel builds on it
 * by clicking through level selection. Objects are looked up by name, so Active reports false for
 * an object that is not found, while TextOf and AnimatorOf throw on it.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Plays the scenes through the console player's commands.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Runs the commands in order and returns the non-empty console lines they printed, captured
    /// through ScriptTests.Lines.
    /// </summary>
    static string[] Play(params string[] commands)
    {
        return ScriptTests.Lines(() =>
        {
            foreach (string command in commands)
            {
                Player.Execute(command);
            }
        });
    }

    /// <summary>
    /// These statics are cleared before Player.Start because static fields keep their values from
    /// one test to the next; a zero AdsCount makes the first "click play" show an interstitial.
    /// </summary>
    static void StartAtMainMenu(int unlockedLevels = 1, string prefsPath = null)
    {
        MainMenuController.isCommingFromGamePlay = false;
        GMads.Instance.AdsCount = 0;
        Player.Start(prefsPath);
        // Written after Player.Start so it goes into the prefs store that Start opened, possibly
        // the file given by prefsPath.
        PlayerPrefs.SetInt(PP.levelLockPrefs, unlockedLevels);
        // 3.1 seconds clears the splash, which still shows at 2.9 and reaches MainMenu by 3.1 in
        // SplashHopsToMainMenuAfterThreeSeconds.
        Play("wait 3.1");
    }

    static void StartLevel(int level)
    {
        // Unlocks exactly the chosen number of levels, so StartLevel(2) unlocks levels 1 and 2 and
        // the button for the chosen level is clickable.
        StartAtMainMenu(level);
        // The short wait lets the scene load that the level button asks for.
        Play("click play", "click " + level, "wait 0.1");
    }

    static bool Active(string name)
    {
        return GameObject.Find(name) != null;
    }

    static string TextOf(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    static Animator AnimatorOf(string name)
    {
        return GameObject.Find(name).GetComponent<Animator>();
    }

    [Fact]
    public void SplashHopsToMainMenuAfterThreeSeconds()
    {
        Player.Start(null);
        Play("wait 2.9");
        Assert.Equal("Splash", Engine.sceneName);
        // The two waits add up to 3.1 seconds, crossing the 3-second mark.
        Assert.Contains("scene: MainMenu", Play("wait 0.2"));
    }

    [Fact]
    public void MainMenuButtonsOpenLevelsWithAnAdStoreLinksAndQuit()
    {
        StartAtMainMenu();
        string[] lines = Play("click play");
        Assert.Contains("Audience Network: interstitial shown", lines);
        Assert.True(Active("levelSelectionPanel"));
        Assert.False(Active("mainMenuPanel"));
        // Back returns to the main menu, where the rate, more and exit buttons are.
        Play("click back");
        lines = Play("click rate", "click more");
        Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.airporttrip", lines);
        Assert.Contains("OpenURL: " + EssentialLinks.IxrelinStudio, lines);
        Play("click exit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void VehiclesAreBoughtWithSavedCash()
    {
        StartAtMainMenu();
        Play("click garage", "click previous");
        Assert.True(Active("Lock"));
        Assert.Equal("600", TextOf("price"));
        Assert.False(Active("play"));
        Play("click next", "click next", "click Lock");
        Assert.Equal("Not Enough Cash", TextOf("notEnoughCash"));
        Assert.True(Active("Lock"));
        // Each reward adds 100 cash, so three rewards give 300 and buying this vehicle leaves 0,
        // with the purchase saved under the vehicle's prefs key.
        Play("click rewardcash");
        Assert.Equal("100", TextOf("cash"));
        Play("click rewardcash", "click rewardcash", "click Lock");
        Assert.Equal("0", TextOf("cash"));
        Assert.True(Active("play"));
        Assert.False(Active("Lock"));
        Assert.Equal(1, PlayerPrefs.GetInt(PP.vehicleLockPrefs + "1"));
    }

    [Fact]
    public void TutorialImagesAppearInTurnAndThenHide()
    {
        StartAtMainMenu();
        Assert.True(Active("tutorial1"));
        Assert.False(Active("tutorial2"));
        // Each tutorial image stays for 3 seconds, so two waits of 3 show the second image and
        // then hide both.
        Play("wait 3");
        Assert.True(Active("tutorial2"));
        Play("wait 3");
        Assert.False(Active("tutorial1") || Active("tutorial2"));
    }

    [Fact]
    public void SoundOffIsSavedAndMutesTheNextRun()
    {
        // A temporary prefs file shared by both starts shows the sound setting outlives a restart;
        // it is deleted at the end.
        string prefs = Path.GetTempFileName();
        StartAtMainMenu(1, prefs);
        Play("click soundon");
        Assert.Equal(0f, AudioListener.volume);
        StartAtMainMenu(1, prefs);
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Active("soundoff"));
        Assert.False(Active("soundon"));
        File.Delete(prefs);
    }

    [Fact]
    public void OnlyUnlockedLevelsOpenLevelOneAtTheCounterAndOthersInGameplay()
    {
        StartAtMainMenu(3);
        Play("click play");
        // With 3 levels unlocked, button 4 only logs that it is locked.
        Assert.Contains("4 is locked", Play("click 4"));
        Play("click 3", "wait 0.1");
        Assert.Equal("gameplay", Engine.sceneName);
        Assert.True(Active("Level3(Clone)"));
        // Restarting with 1 unlocked level shows that level 1 goes to the Cutscene scene, whereas
        // level 3 opened gameplay directly.
        StartAtMainMenu();
        Play("click play", "click 1", "wait 0.1");
        Assert.Equal("Cutscene", Engine.sceneName);
    }

    [Fact]
    public void TicketCounterSellsATicketAndLoadsGameplay()
    {
        StartLevel(1);
        Play("click ok");
        Assert.False(Active("ticketPanel"));
        // Moving the player onto the counter opens the ticket panel, which "click ok" had closed.
        Play("move Player counter");
        Assert.True(Active("ticketPanel"));
        Play("click india");
        Assert.True(Active("IndiaPanel"));
        Assert.False(Active("startPanel"));
        Play("click back", "click pakistan", "click ticket3");
        Assert.True(Active("ticketImage3"));
        Play("click purchase");
        // Purchasing stops the background music before the buy step.
        Assert.False(GameObject.Find("BGMusic").GetComponent<AudioSource>().isPlaying);
        Play("click buy");
        Assert.True(Active("loading"));
        Assert.Equal("Cutscene", Engine.sceneName);
        // The loading screen moves from Cutscene to gameplay after 1 second.
        Play("wait 1");
        Assert.Equal("gameplay", Engine.sceneName);
    }

    /// <summary>
    /// Shared opening of level 2: camera1 reaching its message point shows the welcome text, and
    /// each camera reaching its end point hands over to the next.
    /// </summary>
    static void PlayCutscenes()
    {
        StartLevel(2);
        Play("move camera1 message", "wait 2");
        Assert.Equal("Welcome to the airport", TextOf("objectiveText"));
        Play("move camera1 end1", "wait 1.1");
        Assert.False(Active("camera1"));
        Play("move camera2 end2", "wait 1.1");
    }

    [Fact]
    public void LevelRunsFromCutscenesThroughCheckpointsToTheWinPanel()
    {
        PlayCutscenes();
        Assert.True(Active("gamePlaypanel"));
        Play("wait 2");
        Assert.Equal("Find the check-in desk", TextOf("objectiveText"));
        Play("wait 5");
        Assert.Equal("Show your ticket", TextOf("objectiveText"));
        // The objective text changes on timers (2 s, then 5 s), while checkpoint text waits for
        // the player to arrive.
        Play("wait 5", "move Player checkpoint1", "wait 2");
        Assert.Equal("Go through security", TextOf("objectiveText"));
        Assert.True(Active("checkpoint2"));
        Play("move Player checkpoint2", "move Player checkpoint3", "wait 2");
        Assert.Equal("Thank you for flying with us", TextOf("objectiveText"));
        Play("move finalCamera finalEnd");
        Assert.True(Active("winPanel"));
        // Winning level 2 raises the unlocked count to 3, which enables button 3 on the selection
        // panel.
        Assert.Equal(3, PlayerPrefs.GetInt(PP.levelLockPrefs));
        Play("click next", "wait 0.1");
        Assert.True(Active("levelSelectionPanel"));
        Assert.True(GameObject.Find("3").GetComponent<Button>().interactable);
    }

    [Fact]
    public void PauseFreezesTheLevelAndResumeGoesOn()
    {
        PlayCutscenes();
        // The objective text is captured while it is still being typed; it stays the same through
        // 6 seconds of pause, showing typing stops while timeScale is 0.
        string typed = TextOf("objectiveText");
        Play("click pause", "wait 6");
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(typed, TextOf("objectiveText"));
        Play("click resume", "wait 6");
        Assert.Equal(1f, AudioListener.volume);
        Assert.StartsWith("Show", TextOf("objectiveText"));
    }

    [Fact]
    public void NpcsReachTheirPlacesWithTheirAnimations()
    {
        StartLevel(2);
        // Eleven seconds gives every NPC time to reach its place and set its animator flags.
        Play("wait 11");
        Assert.True(AnimatorOf("hostess").bools["Take"]);
        Assert.True(Active("ticket"));
        Assert.True(AnimatorOf("passenger").bools["Give"]);
        Assert.Equal("idle", AnimatorOf("follower").state);
        Assert.Equal("idle", AnimatorOf("escort").state);
        Assert.True(AnimatorOf("escort").bools["Take"]);
    }

    [Fact]
    public void ReloadKeysJumpToBuiltScenesAndLogTheOthers()
    {
        StartLevel(1);
        // Keys whose scenes are not in the build only log an error, and the current scene stays.
        Assert.Contains("Error: Scene '4' couldn't be loaded because it has not been added to the build settings.", Play("key Alpha6"));
        Assert.Contains("Error: Scene '5' couldn't be loaded because it has not been added to the build settings.", Play("key Alpha5"));
        Assert.Contains("scene: gameplay", Play("key Alpha7", "wait 0.1"));
        Assert.Contains("scene: Cutscene", Play("key Alpha8", "wait 0.1"));
        Assert.Contains("scene: Splash", Play("key Alpha0", "wait 0.1"));
        // A fresh level is started because Alpha0 left the game at Splash.
        StartLevel(1);
        Assert.Contains("scene: MainMenu", Play("key Alpha9"));
    }
}
