/*
 * Runs scene 2 from its popup through six drilled holes and the crane's two mask trips, checking
 * printed positions, sprites and ad calls, and that NextBtn leads to scene 3. Hole 1 gets an extra
 * tap while the drill is moving. The crane is held, released and then held again, to check that
 * after the release the crane, camera and tyres stand still.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class Scene2Tests
{
    [Fact]
    public void SixHolesThenTheCraneCarriesBothMasks()
    {
        var c = new List<string> { "wait 3.1", "tap OkBtn", "wait 4.7" };
        for (int i = 1; i <= 6; i++)
        {
            // The wait after hole 3 is 3.5 s instead of 2 s; every other hole gets the shorter
            // gap.
            c.AddRange(new[] { "tap DrillingBtn", "wait 3.1", "print Mud" + i, "print Drill", "wait " + (i == 3 ? 3.5 : 2) });
            // While the drill travels to the next hole, the button does nothing.
            if (i == 1) c.InsertRange(c.Count - 1, new[] { "wait 1", "print Drill", "tap DrillingBtn", "print Mud2" });
        }
        c.AddRange(new[] { "wait 10.5", "print Crane", "print Mask1", "press RollerNext", "wait 2.35", "release RollerNext",
            "print Crane", "print tk2dCamera", "print Tyre1", "wait 1", "print Crane", "print tk2dCamera", "print Tyre1",
            "press RollerNext", "wait 16", "print Crane", "print Mask2", "press RollerNext", "wait 10.5", "print Crane",
            "print NextBtn", "tap NextBtn" });
        string o = HostRun.Run(2, c.ToArray());

        Assert.DoesNotContain("exception in", o);
        Assert.Equal(2, HostRun.Lines(o, "ad: interstitial game-interstitial-id load").Length);
        for (int i = 1; i <= 6; i++) Assert.Contains("scale (0.54, 0.54, 1.00)", HostRun.Lines(o, "Mud" + i + " pos")[0]);
        string[] drill = HostRun.Lines(o, "Drill pos");
        // Seven drill prints are made (six in the loop plus the inserted one), and all of them
        // must show drilli-1.
        Assert.Equal(7, drill.Count(l => l.Contains("sprite drilli-1")));
        Assert.StartsWith("Drill pos (-3.", drill[1]);
        Assert.Contains("DrillingBtn: not enabled", o);
        Assert.Contains("Mud2: none", o);
        string[] crane = HostRun.Lines(o, "Crane pos");
        Assert.StartsWith("Crane pos (-4.26, -0.99", crane[0]);
        Assert.StartsWith("Mask1 pos (4.74, 0.00", HostRun.Lines(o, "Mask1 pos")[0]);
        // Released half way: the crane, camera and tyres stand still.
        Assert.Equal(crane[1], crane[2]);
        Assert.Equal(HostRun.Lines(o, "tk2dCamera pos")[0], HostRun.Lines(o, "tk2dCamera pos")[1]);
        Assert.Equal(HostRun.Lines(o, "Tyre1 pos")[0], HostRun.Lines(o, "Tyre1 pos")[1]);
        Assert.StartsWith("Crane pos (-4.26, 0.78", crane[3]);
        Assert.StartsWith("Mask2 pos (4.97, 0.00", HostRun.Lines(o, "Mask2 pos")[0]);
        Assert.StartsWith("Crane pos (13.77, 0.78", crane[4]);
        Assert.StartsWith("NextBtn pos (3.17, -2.10", HostRun.Lines(o, "NextBtn pos")[0]);
        Assert.Equal("scene 3", HostRun.Lines(o, "scene ").Last());
    }
}
