/*
 * Each test clears the shared static state and runs Main on empty input, which returns after one
 * frame has built the title scene. The tests then drive frames by calling Frame directly and match
 * the screen it prints.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, as the engine's state is shared.
public class JobTests
{
    public JobTests()
    {
        SceneManager.objects.Clear();
        // Frame never clears axes, so values from an earlier test would otherwise linger.
        Input.axes.Clear();
        Application.quitAsked = false;
        Console.SetIn(new StringReader(""));
        Program.Main();
    }

    [Fact]
    public void TitlePromptsAfterFiveRealSeconds()
    {
        Assert.Contains("title: \n", Program.Frame(""));
        // The wait must be real time, as WaitForSecondsRealtime compares against DateTime.Now.
        Thread.Sleep(5000);
        Assert.Contains("title: Press Space to continue", Program.Frame(""));
    }

    [Fact]
    public void SpaceLoadsTheCheckerOnceAndKeepsTheManager()
    {
        Program.Frame("Space");
        // A scene asked for during one frame is built at the start of the next.
        Program.Frame("");
        var pointer = SceneManager.objects.Find(o => o.name == "pointer");
        Program.Frame("Space");
        Program.Frame("");
        Assert.Contains(pointer, SceneManager.objects);
        Assert.Contains(SceneManager.objects, o => o.name == "gameManager");
    }

    [Fact]
    public void EscapeEndsTheProgramInTheChecker()
    {
        // This clears the objects the constructor's Main built. Once Escape ends the program, the
        // third line is read but never played, because quitAsked is checked after each read.
        SceneManager.objects.Clear();
        Console.SetIn(new StringReader("Space\nEscape\nHorizontal=1"));
        Program.Main();
        Assert.Equal(0, Input.GetAxisRaw("Horizontal"));
    }

    [Fact]
    public void LeftStickShowsRawValuesAndMovesThePointer()
    {
        Program.Frame("Space");
        Assert.Contains("(-2.5, 1.25, 0.2)\nxAxis: 1\nyAxis: -0.5", Program.Frame("Horizontal=1 Vertical=-0.5"));
    }

    [Fact]
    public void RightStickShowsTicsAndSpeed()
    {
        Program.Frame("Space");
        Assert.Contains("SR25\nyAxisResultInTics: MF24\npercentageText: 70.71% of", Program.Frame("Horizontal2=0.5 Vertical2=-0.492"));
        Assert.Contains("SL24\nyAxisResultInTics: MB25", Program.Frame("Horizontal2=-0.492 Vertical2=0.5"));
        Assert.Contains(": 0\nyAxisResultInTics: 0\npercentageText: No Movement", Program.Frame("Horizontal2=0 Vertical2=0"));
    }

    [Fact]
    public void FullDiagonalShowsCacoPogInPlaceOfTheMesh()
    {
        Program.Frame("Space");
        // Horizontal=1 persists into later frames, keeping the pointer at x -2.5.
        Program.Frame("Horizontal=1 Horizontal2=1 Vertical2=1");
        Assert.Contains("pointer: (-2.5, -0, 0.2)\nxAxis", Program.Frame("Horizontal2=0.98"));
        Assert.Contains("hidden\ncacoPog: (-2.5, -0, 0.2)", Program.Frame("Horizontal2=1"));
    }

    [Fact]
    public void SSavesAPngNamedByTheTime()
    {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        Program.Frame("Space");
        // Names are taken before and after the frame, so a second boundary passing during it still
        // matches one.
        var before = DateTime.Now.ToString("dd-MM-HH-mm-ss");
        Program.Frame("S");
        var names = new[] { before, DateTime.Now.ToString("dd-MM-HH-mm-ss") }.Select(n => $"Screenshots/{n}.png");
        Assert.Equal(0x89, File.ReadAllBytes(names.First(File.Exists))[0]);
    }
}
