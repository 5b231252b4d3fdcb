/*
 * Drives the menu scenes through typed commands and checks scene changes, time scale, button
 * sounds, quitting, background music, and the walker's mouse tracking and colour cycling. Each
 * test starts from a fresh game built by the Play base constructor with the random seed fixed, so
 * no state carries between tests.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// Clicking pause before the button shows whether the target scene resets the time scale: only
    /// keydoor expects 1, while patterns and settings1 stay at 0.
    /// </summary>
    [Theory]
    [InlineData("play", "patterns")]
    [InlineData("settings", "settings1")]
    [InlineData("keydoor", "keydoor")]
    public void ButtonLoadsItsScene(string button, string scene)
    {
        Type("frames 1", "click pause", "click " + button);
        Assert.Equal(scene, Scene);
        Assert.Equal(scene == "keydoor" ? 1f : 0f, Time.timeScale);
    }

    [Fact]
    public void ButtonPlaysItsClickSound()
    {
        // One frame runs first so the resume button's AudioSource exists and can be shown silent
        // before the click.
        Type("frames 1");
        Assert.False(Obj("resume").GetComponent<AudioSource>().isPlaying);
        Type("click resume");
        Assert.True(Obj("resume").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void PauseStopsTheSnakeAndResumeRestartsIt()
    {
        Enter("snake");
        // The mouse sits right of the head so later x comparisons measure forward motion; with
        // time scale 0, thirty more frames must leave the head in place.
        Type("mouse 700 300", "click pause", "frames 30");
        Vector3 paused = Pos("head");
        Assert.Equal(0f, Time.timeScale);
        Type("frames 30");
        Assert.Equal(paused, Pos("head"));
        Type("click resume", "frames 30");
        Assert.Equal(1f, Time.timeScale);
        // After resume, thirty frames must carry the head more than two units right of the paused
        // spot.
        Assert.True(Pos("head").x > paused.x + 2f);
    }

    [Fact]
    public void QuitEndsTheProgram()
    {
        Type("frames 1", "click quit", "frames 1");
        Assert.True(Game.quit);
        // Trimming drops trailing whitespace, so the last written text must end in quit.
        Assert.EndsWith("quit", output.ToString().Trim());
    }

    [Fact]
    public void MusicLoopsThroughSceneLoadsAndMusicoffStopsIt()
    {
        Type("frames 1");
        // The reference is taken on the menu, so the asserts below prove the same object survived
        // the load of patterns, with one copy counted.
        GameObject music = Obj("music");
        Type("click play", "frames 1");
        Assert.Equal("patterns", Scene);
        Assert.Equal(1, Count("music"));
        Assert.True(music.GetComponent<AudioSource>().isPlaying);
        Assert.True(music.GetComponent<AudioSource>().loop);
        Type("click musicoff");
        Assert.Equal(0, Count("music"));
    }

    [Fact]
    public void WalkerFollowsTheMouseAndTakesTheChangingColour()
    {
        Type("mouse 800 300", "frames 60");
        // The tolerance is two decimal places around x 3.
        Assert.Equal(3f, Pos("walker").x, 2);
        Type("touch colour");
        Assert.Equal(ColourOf("colour"), ColourOf("walker"));
        Color first = ColourOf("colour");
        // Twenty frames after the touch are too few for the colour to change.
        Type("frames 20");
        Assert.Equal(first, ColourOf("colour"));
        var seen = new HashSet<Color>();
        // Forty samples taken 92 frames apart must show exactly four distinct colours.
        for (int i = 0; i < 40; i++)
        {
            Type("frames 92");
            seen.Add(ColourOf("colour"));
        }
        Assert.Equal(4, seen.Count);
    }
}
