/*
 * Draws and saws six outlines in scene 9, each with the pencil and then the cutter at the same
 * point. It checks each outline's alpha after each step, the saw's playing state, the final layout
 * and the move to scene 10. A second run drops the cutter before any pencil pass.
 */
using System.Collections.Generic;
using Xunit;

public class Scene9Tests
{
    [Fact]
    public void SixOutlinesDrawnAndSawnThenNext()
    {
        // The pencil dropped short goes back and hides its ghost dot.
        var c = new List<string> { "wait 0.1", "drag Pencil -0.7 1", "print Pencil", "print Dot1" };
        foreach (string d in new[] { "Dot1 -1 1", "LegDot1 0 1", "SmallDot1 1 1", "SeatLine1 -1 -1", "TLetDot1 0 -1", "TBLine1 1 -1" })
        {
            string[] w = d.Split(' ');
            // For each outline: pencil drop, 6 s, print; cutter drop, 0.5 s, saw print; then 6 s
            // and a second print.
            c.AddRange(new[] { $"drag Pencil {w[1]} {w[2]}", "wait 6", "print " + w[0], $"drag Cutter {w[1]} {w[2]}", "wait 0.5", "print Saw", "wait 6", "print " + w[0] });
        }
        c.AddRange(new[] { "print Saw", "print Box4", "print Wood", "print TableC", "print TableBox2", "print NextBtn", "print TBLine66", "tap NextBtn" });
        string o = HostRun.Run(9, c.ToArray());
        Assert.DoesNotContain("exception", o);
        Assert.StartsWith("Pencil pos (0.00, 0.00, 0.00)", HostRun.Lines(o, "Pencil pos")[0]);
        Assert.Contains("color (1.00, 1.00, 1.00, 0.00)", HostRun.Lines(o, "Dot1 pos")[0]);
        foreach (string d in new[] { "Dot1", "LegDot1", "SmallDot1", "SeatLine1", "TLetDot1", "TBLine1" })
        {
            string[] l = HostRun.Lines(o, d + " pos");
            // These are the last two prints of each outline: alpha 1.00 after the pencil and 0.20
            // after sawing. Dot1 also has an earlier print from the missed drop.
            Assert.Contains("color (1.00, 1.00, 1.00, 1.00)", l[l.Length - 2]);
            Assert.Contains("color (1.00, 1.00, 1.00, 0.20)", l[l.Length - 1]);
        }
        string[] saw = HostRun.Lines(o, "Saw pos");
        // Six saw prints come 0.5 s into each cut and must be playing; the seventh, taken after
        // all cuts, must not be.
        Assert.Equal(7, saw.Length);
        Assert.All(saw[..6], s => Assert.EndsWith("playing True", s.Trim()));
        Assert.EndsWith("playing False", saw[6].Trim());
        Assert.StartsWith("Box4 pos (6.59, 0.74, 0.00)", HostRun.Lines(o, "Box4 pos")[0]);
        Assert.StartsWith("Wood pos (9.25, -0.43, 0.00)", HostRun.Lines(o, "Wood pos")[0]);
        Assert.StartsWith("TableC pos (0.00, 0.00, 0.00)", HostRun.Lines(o, "TableC pos")[0]);
        Assert.StartsWith("TableBox2 pos (7.95, 0.74, 0.00)", HostRun.Lines(o, "TableBox2 pos")[0]);
        Assert.StartsWith("NextBtn pos (3.23, -1.97, 0.00)", HostRun.Lines(o, "NextBtn pos")[0]);
        Assert.Contains("color (1.00, 1.00, 1.00, 0.20)", HostRun.Lines(o, "TBLine66 pos")[0]);
        Assert.Equal(new[] { "scene 9", "scene 10" }, HostRun.Lines(o, "scene "));

        // A cutter dropped on the outline before its pencil pass is done goes back; nothing is sawn.
        o = HostRun.Run(9, "add Cutter DragCutting", "wait 0.1", "drag Cutter -1 1", "wait 1", "print Cutter");
        Assert.StartsWith("Cutter pos (0.00, 0.00, 0.00)", HostRun.Lines(o, "Cutter pos")[0]);
        Assert.DoesNotContain("no enabled collider", o);
        Assert.DoesNotContain("Saw", o);
    }
}
