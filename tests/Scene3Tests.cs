/*
 * Plays scene 3 end to end: three water fills, three sand scoops, two cement bags, the roller, the
 * wheel and the hand sander, then checks the printed state and the switch to scene 4. The first
 * water drop and the first shovel drop of each scoop land away from their targets, to check that
 * the object returns.
 */
using System.Collections.Generic;
using Xunit;

public class Scene3Tests
{
    [Fact]
    public void WaterSandCementMixerSanderThenNext()
    {
        List<string> c = new List<string> { "wait 0.6", "tap handle", "wait 6.1", "drag water-pot -4 -1", "print water-pot",
            "drag water-pot -3.3 0.8", "wait 2", "print WaterLayer", "wait 4.5", "print WaterLayer" };
        // Two more fills, each opened with the handle; together with the first one this makes
        // three pours.
        for (int i = 0; i < 2; i++) c.AddRange(new[] { "tap handle", "wait 6.1", "drag water-pot -3.3 0.8", "wait 6.5" });
        c.Add("wait 1.2");
        // Each scoop first drops the empty shovel on the mixer, where it is sent back, then loads
        // it at (-7.5, -2.2) and drops it on the mixer again.
        for (int i = 0; i < 3; i++)
            c.AddRange(new[] { "drag Shovel -2.88 1.58", "print Shovel", "print SandLayer", "drag Shovel -7.5 -2.2",
                "drag Shovel -2.88 1.58", "wait 4" });
        c.AddRange(new[] { "wait 0.6", "drag Cement1 -3 1.1", "wait 4.2", "drag Cement2 -3 1.1", "wait 4.2",
            "tap Roller", "wait 4.2", "print Truck", "tap WheelBtn", "wait 10.8", "print CementShape", "print tk2dCamera",
            "drag HandSander 6.4 -1.6", "wait 2.6", "print NextBtn", "tap NextBtn" });
        string o = HostRun.Run(3, c.ToArray());
        Assert.DoesNotContain("exception in", o);
        // A bucket dropped short goes back; the water then rises while it pours.
        Assert.StartsWith("water-pot pos (-4.47, -2.47, 0.00)", HostRun.Lines(o, "water-pot pos")[0]);
        Assert.StartsWith("WaterLayer pos (0.00, -0.19, 0.00)", HostRun.Lines(o, "WaterLayer pos")[0]);
        Assert.StartsWith("WaterLayer pos (0.00, 0.01, 0.00)", HostRun.Lines(o, "WaterLayer pos")[1]);
        // Each of the three scoops starts from the sand: a shovel without sand goes back from the mixer.
        string[] shovel = HostRun.Lines(o, "Shovel pos"), sand = HostRun.Lines(o, "SandLayer pos");
        // There is one shovel print per scoop, each taken right after the empty drop, so all three
        // show the start position and no sand.
        Assert.Equal(3, shovel.Length);
        foreach (string l in shovel) Assert.StartsWith("Shovel pos (-9.18, -1.18, 0.00)", l);
        foreach (string l in sand) Assert.Contains("color (1.00, 1.00, 1.00, 0.00)", l);
        Assert.StartsWith("Truck pos (-0.42, -0.13, 0.00)", HostRun.Lines(o, "Truck pos")[0]);
        Assert.StartsWith("CementShape pos (0.00, 0.00, 0.00) scale (1.00, 1.00", HostRun.Lines(o, "CementShape")[0]);
        Assert.StartsWith("tk2dCamera pos (4.81, 0.00, -10.00)", HostRun.Lines(o, "tk2dCamera")[0]);
        Assert.StartsWith("NextBtn pos (3.17, -2.10, 0.00)", HostRun.Lines(o, "NextBtn")[0]);
        Assert.Equal(new[] { "scene 3", "scene 4" }, HostRun.Lines(o, "scene "));
    }
}
