using System.Linq;
using Xunit;

public class Scene1Tests
{
    // First popup, three scoops (a tap while the crane works is refused), POPUP-2, truck controls in.
    static readonly string[] ToTruck = { "wait 3", "tap OkBtn", "wait 2.6", "tap CraneWorkBtn", "wait 1", "tap CraneWorkBtn",
        "wait 6.5", "tap CraneWorkBtn", "wait 7.5", "tap CraneWorkBtn", "wait 7.5", "print POPUP-1", "wait 3", "tap OkBtn", "wait 2.6" };

    static string Motor(string o, int i) { return HostRun.Lines(o, "Truck pos")[i].Trim().Split(' ').Last(); }

    [Fact]
    public void CraneTruckRollerTwiceThenNextScene()
    {
        string[] round1 = { "print TruckControl", "press TruckNext", "wait 0.5", "print Truck", "release TruckNext", "wait 0.5", "print Truck",
            "hit StartBanner Truck", "print TruckNext", "hit Ending Truck", "print POPUP-1", "wait 3", "tap OkBtn", "wait 1.1", "print TruckNext",
            "hit StartUpperBanner Truck", "wait 4", "print TruckTop", "print TopMud1", "wait 3.5", "hit Ending Truck", "hit StartBanner Truck",
            "wait 5.5", "print tk2dCamera", "print POPUP-1", "tap OkBtn", "wait 2.6", "press RollerNext", "stay RollerTyre1 TopMud1 9",
            "print TopDig1", "wait 10", "print Rooler", "print GameManager.CounterAgain" };
        // Round 2: no popups, the second pile.
        string[] round2 = { "tap CraneWorkBtn", "wait 7.5", "tap CraneWorkBtn", "wait 7.5", "tap CraneWorkBtn", "wait 10",
            "hit Ending Truck", "hit StartUpperBanner Truck", "wait 7.5", "hit Ending Truck", "hit StartBanner Truck", "wait 5.5",
            "press RollerNext", "stay RollerTyre1 TopMud2 9", "wait 11.5", "print POPUP-1", "print TopDig2", "print NextBtn", "print TopDig3", "tap NextBtn" };
        string o = HostRun.Run(1, ToTruck.Concat(round1).Concat(round2).ToArray());
        Assert.Empty(HostRun.Lines(o, "exception in"));
        Assert.Equal(new[] { "CraneWorkBtn: not enabled" }, o.Split('\n').Where(l => l.EndsWith("not enabled")).ToArray());
        string[] popup = HostRun.Lines(o, "POPUP-1 pos");
        Assert.Contains("sprite POPUP-2", popup[0]);
        Assert.StartsWith("TruckControl pos (3.13, -2.13", o.Split('\n').First(l => l.StartsWith("TruckControl")));
        Assert.Equal("-250.00", Motor(o, 0));
        Assert.Equal("0.00", Motor(o, 1));
        // StartBanner ignores the truck before its tag is TruckLower: the controls stay on.
        Assert.All(HostRun.Lines(o, "TruckNext pos"), l => Assert.Contains("button True collider True", l));
        Assert.Contains("sprite POPUP-3", popup[1]);
        Assert.Contains("rot 311.08", HostRun.Lines(o, "TruckTop pos")[0]);
        Assert.Contains("scale (1.30, 1.00", HostRun.Lines(o, "TopMud1 pos")[0]);
        Assert.StartsWith("tk2dCamera pos (-6.74, 1.18", HostRun.Lines(o, "tk2dCamera pos")[0]);
        Assert.Contains("sprite POPUP-4 color (1.00, 1.00, 1.00, 1.00) material 1.00", popup[2]);
        Assert.Contains("scale (0.00, 0.00, 0.00)", HostRun.Lines(o, "TopDig1 pos")[0]);
        Assert.StartsWith("Rooler pos (-6.74, -0.10", HostRun.Lines(o, "Rooler pos")[0]);
        Assert.Contains("GameManager.CounterAgain = 2", o);
        Assert.Contains("material 0.00", popup[3]);
        Assert.Contains("scale (0.00, 0.00, 0.00)", HostRun.Lines(o, "TopDig2 pos")[0]);
        Assert.StartsWith("NextBtn pos (3.17, -2.10", HostRun.Lines(o, "NextBtn pos")[0]);
        // The scene has two piles: once both are done, no third is looked up.
        Assert.Contains("TopDig3: none", o);
        // The interstitial is shown, then the next one loaded, before the scene changes.
        Assert.Contains("ad: interstitial game-interstitial-id show\nad: interstitial game-interstitial-id\n"
            + "ad: interstitial game-interstitial-id load, child-directed True\nscene 2", o);
        Assert.Equal(new[] { "scene 1", "scene 2" }, HostRun.Lines(o, "scene "));
    }

    [Fact]
    public void TruckMotorGasReverseBrakeAndPastStartBanner()
    {
        // Negative motor speed drives the truck forward. Physics moves nothing, so the game's
        // ScrollScript (3 a second to the left) takes the start banner behind the truck; past it,
        // held gas only brakes.
        string o = HostRun.Run(1, ToTruck.Concat(new[] { "press TruckNext", "wait 0.3", "print Truck", "wait 1", "print Truck",
            "release TruckNext", "wait 0.1", "print Truck", "wait 0.1", "print Truck", "press TruckBack", "wait 0.3", "print Truck",
            "wait 1", "print Truck", "release TruckBack", "wait 0.2", "print Truck", "press TruckNext", "wait 1",
            "add StartBanner ScrollScript", "wait 0.05", "print Truck", "wait 1", "print Truck" }).ToArray());
        string[] expected = { "-150.00", "-300.00", "-91.67", "0.00", "150.00", "300.00", "0.00", "-175.00", "0.00" };
        Assert.Equal(expected, Enumerable.Range(0, 9).Select(i => Motor(o, i)));
    }
}
