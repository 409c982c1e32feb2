/*
 * Places all twelve windows, the door, the balcony and six decorations in scene 6 from one script.
 * It then checks the sprite on each spot, where the camera sits for each group, the choices kept
 * in GameManager and the move to scene 7.
 */
using System.Collections.Generic;
using Xunit;

public class Scene6Tests
{
    [Fact]
    public void WindowsDoorBalconyOrnamentsThenNext()
    {
        // style[i] is the button pressed for window i + 1; window 1 uses the Window2Btn tap made
        // in the opening commands.
        int[] style = { 2, 3, 1, 3, 2, 1, 1, 2, 3, 2, 1, 3 };
        float[] cx = { 0, 4.05f, 4.05f, -4.66f }, cy = { 0, -3.04f, 1.18f, 1.18f };
        var c = new List<string> { "tap Window1Btn", "tap WindowBtn", "tap Window2Btn", "wait 1.1",
            "drag DummyWindow 3 3", "print DummyWindow", "print WindowSet1" };
        for (int i = 0; i < 12; i++)
        {
            if (i > 0) c.Add("tap Window" + style[i] + "Btn");
            // Windows come in groups of three around centre i / 3 of cx and cy, offset by -2, 0 or
            // 2 in x and 1.5 in y: window 5 (i = 4) drops at x = 4.05 - 2 + 2 = 4.05, y = -3.04 +
            // 1.5 = -1.54.
            c.AddRange(new[] { "wait 1.1", $"drag DummyWindow {cx[i / 3] - 2 + i % 3 * 2} {cy[i / 3] + 1.5f}",
                "print WindowSet" + (i + 1), "print tk2dCamera" });
            // After each group's third window, the script waits while the camera moves to the next
            // group.
            if (i % 3 == 2) c.Add("wait 2.6");
        }
        c.AddRange(new[] { "tap DoorBtn", "tap Door2Btn", "wait 1.1", "drag DummyDoor -0.62 -3.5", "print Door", "wait 2.6",
            "tap BalconyBtn", "tap Balcony3Btn", "wait 1.1", "drag DummyBalcony -0.62 1.5", "print BalCony", "wait 2.6", "tap FlowerBtn" });
        int[] deco = { 1, 3, 2, 2, 1, 3 };
        for (int i = 0; i < 6; i++)
        {
            c.AddRange(new[] { "tap Deco" + deco[i] + "Btn", "wait 1.1",
                $"drag DummyDeco {(i < 3 ? -4.58f : 4.32f) - 2 + i % 3 * 2} {(i < 3 ? 2.37f : 2.78f) + 1.5f}", "print TopSmallW" + (i + 1) });
            if (i == 2) c.Add("wait 2.6");
        }
        c.AddRange(new[] { "wait 1.6", "print NextBtn", "print GameManager.Window12", "print GameManager.Doors",
            "print GameManager.Balconys", "print GameManager.Decos6", "tap NextBtn" });
        string o = HostRun.Run(6, c.ToArray());

        Assert.Contains("Window1Btn: not enabled", o);
        // Dropped away: the dummy goes back and its target hides again.
        Assert.StartsWith("DummyWindow pos (-0.34, -1.48, 0.00)", HostRun.Lines(o, "DummyWindow pos")[0]);
        Assert.Contains("sprite window2 color (1.00, 1.00, 1.00, 0.00)", HostRun.Lines(o, "WindowSet1 pos")[0]);
        for (int i = 0; i < 12; i++)
            Assert.Contains($"sprite window{style[i]} color (1.00, 1.00, 1.00, 1.00)", HostRun.Lines(o, $"WindowSet{i + 1} pos")[^1]);
        string[] cam = HostRun.Lines(o, "tk2dCamera pos");
        // tk2dCamera is printed once per window, so cam[3], cam[6] and cam[9] are the first prints
        // of groups two, three and four.
        Assert.StartsWith("tk2dCamera pos (4.05, -3.04,", cam[3]);
        Assert.StartsWith("tk2dCamera pos (4.05, 1.18,", cam[6]);
        Assert.StartsWith("tk2dCamera pos (-4.66, 1.18,", cam[9]);
        Assert.Contains("sprite Door2 color (1.00, 1.00, 1.00, 1.00)", o);
        Assert.Contains("sprite balcony-3 color (1.00, 1.00, 1.00, 1.00)", o);
        for (int i = 0; i < 6; i++)
            Assert.Contains($"sprite top-small-window-{deco[i]} color (1.00, 1.00, 1.00, 1.00)", HostRun.Lines(o, $"TopSmallW{i + 1} pos")[0]);
        Assert.StartsWith("NextBtn pos (3.17, -2.10, 0.00)", HostRun.Lines(o, "NextBtn pos")[0]);
        Assert.Contains("GameManager.Window12 = 3", o);
        Assert.Contains("GameManager.Doors = 2", o);
        Assert.Contains("GameManager.Balconys = 3", o);
        Assert.Contains("GameManager.Decos6 = 3", o);
        Assert.DoesNotContain("exception in", o);
        Assert.Equal(new[] { "scene 6", "scene 7" }, HostRun.Lines(o, "scene "));
    }
}
