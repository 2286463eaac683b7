/*
 * xUnit tests drive the game scripts through Program.Load and Program.Run, as lines from standard
 * input would, then check GameObject.live, GUI.buttons, Application.loadedLevelName and the
 * GUIText texts. All of that state is static and shared between tests. Most tests call Load first,
 * which clears the previous level's objects. Time.time is never reset between tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// SingleOrDefault returns null when no live object has the name, and throws when two do.
    /// </summary>
    static GameObject Find(string name)
    {
        return GameObject.live.SingleOrDefault(o => o.name == name);
    }

    static string Text(string name)
    {
        return Find(name).GetComponent<GUIText>().text;
    }

    static (float, float) At(string name)
    {
        return (Find(name).transform.position.x, Find(name).transform.position.y);
    }

    /// <summary>
    /// Calls Awake and Update directly, with no frame run. The two calls are 54.3 s apart, and the
    /// clock must then show 2:05.
    /// </summary>
    [Fact]
    public void ClockShowsTimeLeftAsMinutesAndPaddedSeconds()
    {
        GameObject clock = new GameObject("Clock");
        clock.AddComponent<GUIText>();
        Clock timer = clock.AddComponent<Clock>();
        Time.time = 10;
        timer.Awake();
        Time.time = 64.3F;
        timer.Update();
        Assert.Equal("2:05", clock.GetComponent<GUIText>().text);
    }

    [Theory]
    [InlineData("click 200 485", "Game")]
    [InlineData("click 600 485", "Instructions")]
    public void TitleButtonsLoadTheirLevels(string click, string level)
    {
        Program.Load("Title");
        // One frame, so that OnGUI fills GUI.buttons. Point (0, 0) lies outside both rects, so no
        // level loads.
        Program.Run("click 0 0");
        Assert.Equal(new[] { ("Play Game", new Rect(150, 460, 100, 50)), ("Instructions", new Rect(550, 460, 100, 50)) }, GUI.buttons);
        // (200, 485) lies inside Play Game's 150–250 by 460–510, and (600, 485) inside
        // Instructions' 550–650.
        Program.Run(click);
        Assert.Equal(level, Application.loadedLevelName);
    }

    [Fact]
    public void InstructionsPlayGameLoadsTheGame()
    {
        Program.Load("Instructions");
        Program.Run("click 0 0");
        Assert.Equal(("Play Game", new Rect(350, 485, 100, 50)), Assert.Single(GUI.buttons));
        Program.Run("click 400 510");
        Assert.Equal("Game", Application.loadedLevelName);
    }

    [Fact]
    public void MousePlacesTheBallAndScoreIsShown()
    {
        Program.Load("Game");
        Program.Run("mouse 600 400");
        Assert.Equal((0.5F, 100 / (400 / 1.3F)), At("Ball"));
        Assert.Equal("0", Text("Score"));
    }

    [Fact]
    public void TouchingHelmetAddsThreeAndPatsTakesSevenOncePerTouch()
    {
        Program.Load("Game");
        FootballMovement ball = Find("Ball").GetComponent<FootballMovement>();
        ball.locationX = new[] { 0 };
        ball.locationY = new[] { -1 };
        // Fixing the ball's spots to (0, -1) makes its position predictable.
        Program.Run("mouse 800 608");
        Program.Run("mouse 800 608");
        Assert.Equal("3", Text("Score"));
        Assert.Equal((0F, -1F), At("Helmet"));
        ball.locationX = ball.locationY = new[] { -1 };
        Program.Run("mouse 0 0");
        // round(0.04 × 50) gives 2 frames.
        Program.Run("wait 0.04");
        Assert.Equal("-4", Text("Score"));
        Assert.Equal((-1F, -1F), At("Pats"));
    }

    [Fact]
    public void HelmetJumpsEveryMaxTimeFrames()
    {
        Program.Load("Game");
        Helmet helmet = Find("Helmet").GetComponent<Helmet>();
        helmet.locationX = new[] { -1 };
        helmet.locationY = new[] { 0 };
        Program.Run("mouse 400 300");
        // The mouse frame plus round(2.96 × 50) = 148 frames makes 149, one short of maxTime. The
        // helmet is still at its (1, 1) start.
        Program.Run("wait 2.96");
        Assert.Equal((1F, 1F), At("Helmet"));
        Program.Run("wait 0.02");
        Assert.Equal((-1F, 0F), At("Helmet"));
    }

    [Fact]
    public void TimeUpRemovesPlayObjectsAndPlayAgainLoadsInstructions()
    {
        Program.Load("Game");
        // 181 × 50 = 9050 frames.
        Program.Run("wait 181");
        Assert.Equal("0:00", Text("Clock"));
        Assert.Equal(new[] { "Score", "Clock" }, GameObject.live.Select(o => o.name));
        Program.Run("click 400 480");
        Assert.Equal("Instructions", Application.loadedLevelName);
    }

    [Fact]
    public void PausedHoldsTheClockAndUnpauseLetsItGoOn()
    {
        Program.Load("Game");
        Clock clock = Find("Clock").GetComponent<Clock>();
        Program.Run("wait 1.5");
        clock.Paused = true;
        Program.Run("wait 5");
        Assert.Equal("2:58", Text("Clock"));
        clock.UnpauseClock();
        Program.Run("wait 0.02");
        Assert.Equal("2:53", Text("Clock"));
    }

    [Fact]
    public void LinesOtherThanMouseClickOrWaitRunNoFrame()
    {
        float time = Time.time;
        // "mouse 1" has too few words, and "x" fails float parsing. An unchanged Time.time shows
        // that no frame ran.
        Assert.False(Program.Run("mouse 1"));
        Assert.False(Program.Run("wait x"));
        Assert.Equal(time, Time.time);
    }
}
