/*
 * Plays scene 8: paint2 for the back wall, paint4 for the sides, then the board hung at (0.09,
 * 1.2). It checks that the wall and the board's place stay hidden until done, that a second colour
 * tap is refused while the brush is out, the stored colours and the switch to scene 9.
 */
using Xunit;

public class Scene8Tests
{
    [Fact]
    public void WallsPaintedBoardHungThenNext()
    {
        string o = HostRun.Run(8, "wait 0.6", "tap paint2", "wait 1", "print BackPaint", "tap paint3", "drag Brush 1 -1.76", "print BackPaint",
            "drag Brush 0.09 -1", "wait 2", "tap paint4", "wait 1", "drag Brush -4 -0.24", "print Side1Paint", "print Side2Paint",
            "print GameManager.BrushP2", "wait 3", "print BoardSet", "drag Board 0.09 1.2", "print BoardSet", "wait 2", "print NextBtn",
            "print GameManager.PaintBack", "print GameManager.PaintSide", "print BackPaint", "tap NextBtn");
        // This check matches any "exception" text, not only "exception in".
        Assert.DoesNotContain("exception", o);
        // The wall and the board's place are hidden until painted or hung.
        Assert.Contains("sprite BackPaint2 color (1.00, 1.00, 1.00, 0.00)", HostRun.Lines(o, "BackPaint pos")[0]);
        Assert.Contains("color (1.00, 1.00, 1.00, 0.00)", HostRun.Lines(o, "BoardSet pos")[0]);
        // A colour tapped while the brush is out does nothing; a drop short of the wall goes back.
        Assert.Contains("paint3: not enabled", o);
        Assert.Contains("sprite BackPaint2 color (1.00, 1.00, 1.00, 0.00)", HostRun.Lines(o, "BackPaint pos")[1]);
        Assert.Contains("sprite SidePaint4 color (1.00, 1.00, 1.00, 1.00)", o);
        Assert.Contains("sprite RightSide4 color (1.00, 1.00, 1.00, 1.00)", o);
        Assert.Contains("GameManager.BrushP2 = True", o);
        Assert.Contains("BoardSet pos (0.09, 1.20, 0.00) scale (1.00, 1.00, 1.00) rot 0.00 active True sprite none color (1.00, 1.00, 1.00, 1.00)", o);
        Assert.StartsWith("NextBtn pos (3.23, -1.97, 0.00)", HostRun.Lines(o, "NextBtn pos")[0]);
        // PaintBack and PaintSide hold the numbers of the paint buttons used, 2 and 4.
        Assert.Contains("GameManager.PaintBack = 2", o);
        Assert.Contains("GameManager.PaintSide = 4", o);
        // The third BackPaint print, taken just before NextBtn, shows the painted back wall.
        Assert.Contains("sprite BackPaint2 color (1.00, 1.00, 1.00, 1.00)", HostRun.Lines(o, "BackPaint pos")[2]);
        Assert.Equal(new[] { "scene 8", "scene 9" }, HostRun.Lines(o, "scene "));
    }
}
