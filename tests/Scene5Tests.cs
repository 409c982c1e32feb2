/*
 * Builds scene 5's long command script in a shared static list through two helpers, then runs it.
 * The run must end with every roof and the last ghost of each wall group shown, with no refused
 * drag or tap, before scene 6 loads. A second test sends the sander to the wall before the bowl
 * and drops pieces away from their targets.
 */
using System.Collections.Generic;
using Xunit;

public class Scene5Tests
{
    const string Shown = "color (1.00, 1.00, 1.00, 1.00)";
    /// <summary>
    /// Walls and Minis append to this list, and only the first test runs it, in the order the calls
    /// are made.
    /// </summary>
    static readonly List<string> c = new List<string>();

    // Each wall to its ghost, then the sander to the bowl and to each spot its arrow marks (0.1 below the mark, as the arrow bobs).
    static void Walls(string wall, int n, int x, int y, params string[] spots)
    {
        // Wall i is dropped at (x + i, y), so BackWall with x = -3 goes to -2, -1, 0 and 1.
        for (int i = 1; i <= n; i++)
        {
            c.Add("drag " + wall + i + " " + (x + i) + " " + y);
            c.Add("wait 1.2");
            // A spot entry may hold several points separated by commas; each point gets its own
            // bowl-then-spot pair of drags, as TopFrontWall1 does with two.
            foreach (string spot in spots[i - 1].Split(','))
                c.AddRange(new[] { "drag Sander -3.87 -2.05", "drag Sander " + spot });
            c.Add("wait 4");
        }
    }

    static void Minis(string side)
    {
        c.Add("wait 1");
        // Two rounds: four minis dropped at x = 0 to 3, y = -3, then side piece r at x = 3 + r,
        // with y 1 for SideWall and 3 for the top floor.
        for (int r = 1; r <= 2; r++)
        {
            for (int k = 1; k <= 4; k++) c.AddRange(new[] { "drag Mini" + k + " " + (k - 1) + " -3", "wait 2" });
            c.AddRange(new[] { "wait 1.5", "drag " + side + r + " " + (3 + r) + " " + (side == "SideWall" ? 1 : 3), "wait 4" });
        }
    }

    [Fact]
    public void BothFloorsWallsSandedAndThreeRoofs()
    {
        c.Add("wait 2");
        Walls("BackWall", 4, -3, 0, "-3.41 -0.91", "-3.41 -0.03", "2.94 -0.94", "2.94 0.06");
        Minis("SideWall");
        Walls("FrontWall", 8, -5, -1, "-7.05 -2.98", "-1.26 -2.98", "-5.89 -1.02", "-2.87 -1.02", "1.24 -2.99", "7.13 -2.99", "2.59 -1.07", "5.75 -1.07");
        c.AddRange(new[] { "wait 1", "tap Roof1Set", "wait 5", "tap Roof2Set", "wait 5.5" });
        Walls("TopBackWall", 4, -3, 2, "-3.031 0.901", "-3.04 1.87", "3.03 0.94", "2.56 1.87");
        Minis("TopSideWall");
        Walls("TopFrontWall", 4, -3, 4, "-7.06 0.89,-0.93 0.91", "-4.17 2.77", "0.3 0.85,6.7 0.85", "3.41 2.73");
        c.AddRange(new[] { "tap Roof3Set", "wait 5", "print Roof1", "print Roof2", "print Roof3" });
        // The last piece of each group; the numbers match the counts in the Walls and Minis calls
        // above (4, 4, 2, 8, 4, 2, 4).
        string[] ghosts = { "BackWallSet4", "MiniSet4", "SideWallSet2", "FrontWallSet8", "TopBackWallSet4", "TopSideWallSet2", "TopFrontWallSet4" };
        foreach (string g in ghosts) c.Add("print " + g);
        c.Add("tap NextBtn");
        string o = HostRun.Run(5, c.ToArray());
        Assert.DoesNotContain("exception in", o);
        Assert.DoesNotContain("no enabled collider", o);
        Assert.DoesNotContain("not enabled", o);
        foreach (string g in new[] { "Roof1", "Roof2", "Roof3" }) Assert.Contains(Shown, HostRun.Lines(o, g + " pos")[0]);
        foreach (string g in ghosts) Assert.Contains(Shown, HostRun.Lines(o, g + " pos")[0]);
        Assert.Equal(new[] { "scene 5", "scene 6" }, HostRun.Lines(o, "scene "));
    }

    [Fact]
    public void SanderGoesToTheBowlBeforeTheWall()
    {
        string o = HostRun.Run(5, "wait 2", "drag BackWall1 1 1", "print BackWall1", "print BackWallSet1",
            "drag BackWall1 -2 0", "wait 1.2", "drag Sander -3.41 -0.91", "print Sander", "print GameManager.SanderConstructionWall",
            "drag Sander -3.87 -2.05", "print GameManager.SanderConstructionWall", "drag Sander 0 0", "print Sander",
            "drag Sander -3.41 -0.91", "wait 4", "print GameManager.Floor1BackWallCounter", "print BackWall2");
        Assert.StartsWith("BackWall1 pos (-0.53, -2.10, 0.00)", HostRun.Lines(o, "BackWall1 pos")[0]);
        Assert.Contains("color (1.00, 1.00, 1.00, 0.00)", HostRun.Lines(o, "BackWallSet1 pos")[0]);
        // Dragged straight to the wall, the sander goes back and the flag stays False; after the
        // bowl it reads True.
        Assert.StartsWith("Sander pos (-3.94, -0.92, 0.00)", HostRun.Lines(o, "Sander pos")[0]);
        Assert.Equal(new[] { "GameManager.SanderConstructionWall = False", "GameManager.SanderConstructionWall = True" },
            HostRun.Lines(o, "GameManager.SanderConstructionWall"));
        // A miss after the bowl puts the sander back in the bowl, not the tray.
        Assert.StartsWith("Sander pos (-3.8", HostRun.Lines(o, "Sander pos")[1]);
        Assert.Contains("GameManager.Floor1BackWallCounter = 2", o);
        Assert.StartsWith("BackWall2 pos (-0.53, -2.10, 0.00)", HostRun.Lines(o, "BackWall2 pos")[0]);
    }
}
