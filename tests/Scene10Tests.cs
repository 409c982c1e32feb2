/*
 * Drives scene 10 in the host: ten chair parts are dragged to their places, then each of four
 * screws is started with ScrewBtn and hammered. The test checks the arrow, the screw sprites, the
 * hammer pose, the buttons and the move to scene 11.
 */
using System.Collections.Generic;
using Xunit;

public class Scene10Tests
{
    [Fact]
    public void TenChairPartsThenFourScrewsHammeredThenNext()
    {
        // ScrewBtn does nothing before the parts are placed; a part dropped short goes back.
        List<string> c = new List<string> { "tap ScrewBtn", "wait 1.6", "tap ScrewBtn", "print BackPaint", "print Side1Paint",
            "drag ChairPartSet1 0 0", "print ChairPartSet1", "print ChairPartSetPlace1" };
        // Drop points run from x -2.4 for part 1 to 3.0 for part 10, all at y 1.5; Invariant keeps
        // the decimal point a dot in any culture.
        for (int i = 1; i <= 10; i++)
            c.AddRange(new[] { System.FormattableString.Invariant($"drag ChairPartSet{i} {0.6 * i - 3} 1.5"), "wait 1.6" });
        c.Add("print ChairPartSetPlace10");
        for (int s = 1; s <= 4; s++)
            c.AddRange(new[] { "tap ScrewBtn", "wait 1.1", "print Arrow", $"drag Hammer {s - 2} -2", "print Arrow",
                "wait 1.5", "print Screw" + s, "wait 3", "print Screw" + s, "print Hammer" });
        c.AddRange(new[] { "wait 2.5", "print Grid", "print NextBtn", "tap NextBtn" });
        string o = HostRun.Run(10, c.ToArray());

        // Only the first two taps come before the parts are placed, so there are just two
        // refusals.
        Assert.Equal(2, HostRun.Lines(o, "ScrewBtn: not enabled").Length);
        Assert.Contains("BackPaint pos (0.00, 0.00, 0.00) scale (1.00, 1.00, 1.00) rot 0.00 active True sprite BackPaint1", o);
        Assert.Contains("Side1Paint pos (0.00, 0.00, 0.00) scale (1.00, 1.00, 1.00) rot 0.00 active True sprite SidePaint3", o);
        // This is part 1's position after its short drop, printed before the loop places it.
        Assert.StartsWith("ChairPartSet1 pos (2.73, -0.74, 0.00) scale (1.00, 1.00, 1.00) rot 0.00", HostRun.Lines(o, "ChairPartSet1 pos")[0]);
        Assert.Contains("color (1.00, 1.00, 1.00, 0.00)", HostRun.Lines(o, "ChairPartSetPlace1 pos")[0]);
        Assert.Contains("color (1.00, 1.00, 1.00, 1.00)", HostRun.Lines(o, "ChairPartSetPlace10 pos")[0]);
        string[] arrow = HostRun.Lines(o, "Arrow pos");
        // There are two arrow prints per screw, one before the hammer drag and one after.
        Assert.Equal(8, arrow.Length);
        for (int s = 1; s <= 4; s++)
        {
            // Shown above the hammer once the screw is down, hidden when the hammer is on the screw.
            Assert.Contains("color (1.00, 1.00, 1.00, 1.00)", arrow[2 * s - 2]);
            Assert.Contains("color (1.00, 1.00, 1.00, 0.00)", arrow[2 * s - 1]);
            string[] screw = HostRun.Lines(o, "Screw" + s + " pos");
            Assert.Contains("sprite screw-8 color (1.00, 1.00, 1.00, 1.00)", screw[0]);
            Assert.Contains("sprite screw-10 color (1.00, 1.00, 1.00, 0.00)", screw[1]);
        }
        // The hammer is printed once per screw and must end in the same pose each time.
        foreach (string h in HostRun.Lines(o, "Hammer pos"))
            Assert.StartsWith("Hammer pos (-0.34, 0.01, 0.00) scale (1.00, 1.00, 1.00) rot 62.34", h);
        Assert.StartsWith("Grid pos (5.67, -0.40, 0.00)", HostRun.Lines(o, "Grid pos")[0]);
        Assert.StartsWith("NextBtn pos (3.23, -1.97, 0.00)", HostRun.Lines(o, "NextBtn pos")[0]);
        Assert.DoesNotContain("exception in", o);
        Assert.Equal(new[] { "scene 10", "scene 11" }, HostRun.Lines(o, "scene "));
    }
}
