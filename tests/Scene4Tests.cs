/*
 * Plays scene 4 as a single command list (the two rods, the truck and rough layer, the hand
 * sander, the water, then NextBtn) and checks the printed lines and the change to scene 5.
 */
using Xunit;

public class Scene4Tests
{
    [Fact]
    public void RodsConcreteSandingAndWater()
    {
        string o = HostRun.Run(4, "tap Rod2", "wait 3.6", "print Rod1", "tap Rod1", "wait 0.6", "print Rod1",
            "wait 8.7", "print Rod2", "tap Rod2", "wait 5", "print Truck", "tap WheelBtn", "wait 7.1", "print RoughLayer",
            "wait 3", "drag HandSander 6 0", "print HandSander", "drag HandSander 7.58 -2.03",
            "wait 3.2", "print GameManager.Sand2", "drag HandSander -7.83 -2.02", "wait 4.2", "print HandSander", "tap WaterBtn", "wait 7.1",
            "print WaterL", "wait 4.7", "print WaterL", "wait 1.5", "print NextBtn", "tap NextBtn");
        Assert.DoesNotContain("exception in", o);
        // Rod2 is not yet on the hook: the tap is refused and nothing moves.
        Assert.Contains("Rod2: not enabled", o);
        string[] rod1 = HostRun.Lines(o, "Rod1 pos");
        // rod1[0] is printed before Rod1 is tapped, while its button is live; rod1[1] is printed
        // 0.6 s after the tap.
        Assert.StartsWith("Rod1 pos (3.57, -2.39, 0.00)", rod1[0]);
        Assert.Contains("button True collider True", rod1[0]);
        Assert.StartsWith("Rod1 pos (3.49, -4.10, 0.00)", rod1[1]);
        Assert.StartsWith("Rod2 pos (-3.58, -2.39, 0.00)", HostRun.Lines(o, "Rod2 pos")[0]);
        Assert.StartsWith("Truck pos (-9.81, -3.71, 0.00)", HostRun.Lines(o, "Truck pos")[0]);
        // The rough layer is checked 7.1 s after WheelBtn, when its y scale reads 0.89.
        Assert.Contains("scale (1.00, 0.89, 1.00)", HostRun.Lines(o, "RoughLayer pos")[0]);
        // A drop away from the spot puts the sander back; on the spot it sands and moves on.
        Assert.StartsWith("HandSander pos (7.61, -3.25, 0.00)", HostRun.Lines(o, "HandSander pos")[0]);
        Assert.Contains("GameManager.Sand2 = True", o);
        Assert.StartsWith("HandSander pos (11.07, -0.18, 0.00)", HostRun.Lines(o, "HandSander pos")[1]);
        // water[0] is taken 7.1 s after WaterBtn, at full scale; water[1] comes 4.7 s later, when
        // its material value is 0.
        string[] water = HostRun.Lines(o, "WaterL pos");
        Assert.Contains("scale (1.00, 1.00, 1.00)", water[0]);
        Assert.Contains("material 0.00", water[1]);
        Assert.StartsWith("NextBtn pos (-1.55, -5.11", HostRun.Lines(o, "NextBtn pos")[0]);
        Assert.Equal(new[] { "scene 4", "scene 5" }, HostRun.Lines(o, "scene "));
    }
}
