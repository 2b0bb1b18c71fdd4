// The jobs, run through the start's scene build. One class: the engine's state is static.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit makes an instance per test, giving each its own output capture; killedEnimies is
    /// static and reset here, while Time.timeScale, PlayerPrefs and other statics carry over.
    /// </summary>
    public GameTests()
    {
        Console.SetOut(output);
        GAMEStates.killedEnimies = 0;
    }

    static void Frames(int count)
    {
        for (var i = 0; i < count; i++) MonoBehaviour.Frame();
    }

    [Fact]
    public void MenuButtonsAskForTheirActions()
    {
        var (menu, level) = Program.Build();
        menu.quit();
        menu.More();
        menu.RateUs();
        menu.clickss();
        level.GetComponent<ButtonsRaycasting>().clickss();
        menu.play();
        var said = output.ToString();
        Assert.Contains("Quit", said);
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=", said);
        Assert.Contains("apps/details?id=", said);
        Assert.Contains("PlayOneShot click", said);
        Assert.Contains("LoadLevel CarSelection", said);
    }

    [Fact]
    public void SeatFlagIsClearedByANewMenu()
    {
        Program.Build().menu.seatbtnclick();
        Assert.True(Bu8ttonsScripts.isseat);
        // A second Build makes a new menu, which the test expects to clear the static seat flag.
        Program.Build();
        Assert.False(Bu8ttonsScripts.isseat);
    }

    [Fact]
    public void TimerCountsDownThenFails()
    {
        var level = Program.Build("Level4").level;
        var timer = level.GetComponent<timerscriptt>();
        var failed = level.GetComponent<GAMEStates>().failed;
        level.GetComponent<ButtonsRaycasting>().Ok();
        // At timeScale 1 each frame takes 1/60 s, so 60 frames bring 60 down to 59, within float
        // rounding.
        Frames(60);
        Assert.Equal(59, timer.seconds, 0.01);
        timer.seconds = 1;
        // From 1 second the timer reaches 0 near the sixtieth frame, so it is off after 70; the
        // failed panel is expected later, within 45 more frames.
        Frames(70);
        Assert.False(timer.enabled);
        Assert.False(failed.activeSelf);
        Frames(45);
        Assert.True(failed.activeSelf);
    }

    [Fact]
    public void TimeStandsStillUntilOk()
    {
        var buttons = Program.Build().level.GetComponent<ButtonsRaycasting>();
        // The test expects the scale at 0 here; then deltaTime is 0 and frames advance no scaled
        // time.
        Frames(100);
        Assert.Equal(0, Time.timeScale);
        Assert.False(buttons.GetComponent<timerscriptt>().enabled);
        buttons.Ok();
        Assert.False(buttons.panel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.True(buttons.GetComponent<timerscriptt>().enabled);
    }

    [Fact]
    public void PauseAndResume()
    {
        var buttons = Program.Build().level.GetComponent<ButtonsRaycasting>();
        var pause = buttons.GetComponent<GAMEStates>().pause;
        buttons.Pause();
        Assert.True(pause.activeSelf && GAMEStates.ispauseActive);
        buttons.Resume();
        Assert.False(pause.activeSelf || GAMEStates.ispauseActive);
    }

    [Fact]
    public void FinishShowsCompleteAndSavesTheHighestLevel()
    {
        // PlayerPrefs is static, so the saved level is reset; three kills match the
        // tootalenemykill of 3 that Build sets.
        PlayerPrefs.SetInt("opll", 0);
        var states = Program.Build("Level4").level.GetComponent<GAMEStates>();
        for (var i = 0; i < 3; i++) states.enemydead();
        Frames(1);
        Assert.Equal(("3", "3"), (states.totlenemytxt.text, states.totalenemytxtkil.text));
        Frames(45);
        Assert.False(states.complete.activeSelf);
        Frames(5);
        Assert.True(states.complete.activeSelf);
        // Level4 sits at index 6 of the scene list Build sets, and 6 is the value expected.
        Assert.Equal(6, PlayerPrefs.GetInt("opll"));
        // The kills carry over, so these levels finish on their first frame.
        Program.Build("Level10");
        // Level10 is index 12, yet right after Build, which runs one frame, the stored 6 is
        // unchanged; after setting 12, Level5 at index 8 leaves 12 in place.
        Assert.Equal(6, PlayerPrefs.GetInt("opll"));
        PlayerPrefs.SetInt("opll", 12);
        Program.Build("Level5");
        Assert.Equal(12, PlayerPrefs.GetInt("opll"));
    }

    [Fact]
    public void FailBlocksFinish()
    {
        PlayerPrefs.SetInt("opll", 0);
        var level = Program.Build("Level4").level;
        var states = level.GetComponent<GAMEStates>();
        level.GetComponent<ButtonsRaycasting>().Ok();
        // Failing first, the test expects later kills neither to show the complete panel nor to
        // save a level.
        states.isfailed();
        Frames(50);
        for (var i = 0; i < 3; i++) states.enemydead();
        Frames(100);
        Assert.True(states.failed.activeSelf);
        Assert.False(states.complete.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("opll"));
    }

    [Fact]
    public void RestartNextAndMenuClearAndLoad()
    {
        ButtonsRaycasting.Counter = 0;
        var buttons = Program.Build().level.GetComponent<ButtonsRaycasting>();
        buttons.Pause();
        GAMEStates.killedEnimies = 2;
        // Restart is expected to bump the static Counter, zero the kills, clear the pause flag and
        // load LevelsSelection; the third call wraps Counter back to 0.
        buttons.Restart();
        Assert.Equal((1, 0, false, "LevelsSelection"), (ButtonsRaycasting.Counter, GAMEStates.killedEnimies, GAMEStates.ispauseActive, Application.loadedLevelName));
        buttons.Restart();
        Assert.Equal(2, ButtonsRaycasting.Counter);
        buttons.Restart();
        Assert.Equal(0, ButtonsRaycasting.Counter);
        buttons.Menuscene();
        Assert.Equal("MenuScene", Application.loadedLevelName);
        buttons.Next();
        Assert.Equal("LevelsSelection", Application.loadedLevelName);
    }

    [Fact]
    public void TimerStartsAfterFiveScaledSecondsOrAtOnce()
    {
        var buttons = Program.Build().level.GetComponent<ButtonsRaycasting>();
        var timer = buttons.GetComponent<timerscriptt>();
        buttons.start12();
        // If the scale is still 0 from the first frame, as TimeStandsStillUntilOk expects, these
        // frames add no scaled time.
        Frames(400);
        Time.timeScale = 1;
        Frames(290);
        Assert.False(timer.enabled);
        // 290 frames are 4.83 scaled seconds and 310 are 5.17, bracketing the five-second wait.
        Frames(20);
        Assert.True(timer.enabled);
        timer.enabled = false;
        buttons.startlvl3();
        Assert.True(timer.enabled);
    }
}
