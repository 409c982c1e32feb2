/*
 * Runs scene 7 from the four wall paints through the spelling board to NextBtn in one command
 * list. It then checks each wall's sprite, the board's text and MiniGame state, how letters
 * dropped in the wrong place behave, the stored paint choices and the interstitial shown on the
 * way to scene 8. A second test chains two NextBtn taps around a scene 1 command and counts the
 * interstitial shows.
 */
using Xunit;

public class Scene7Tests
{
    [Fact]
    public void FourWallsPaintedThenSpellingBoardThenNext()
    {
        // Paint buttons 2, 4, 1 and 3 are tapped for walls Paint1 to Paint4; letters SpellSet1 to
        // SpellSet6 are dropped at x = -2.5 to 2.5 in steps of 1, at y 1.89.
        string o = HostRun.Run(7, "wait 1", "tap PaintBtn2", "wait 0.8",
            "drag PaintBrush 3 3", "print PaintBrush", "print Paint1", "drag PaintBrush -8.32 -4.5", "print Paint1", "wait 2.6",
            "tap PaintBtn4", "wait 0.6", "drag PaintBrush 8.62 -4.5", "print Paint2", "wait 2.6",
            "tap PaintBtn1", "wait 0.6", "drag PaintBrush 8.45 -1.1", "print Paint3", "wait 2.6",
            "tap PaintBtn3", "wait 0.6", "drag PaintBrush -8.53 -1", "print Paint4", "wait 1.6",
            "print MiniGame", "tap BoardBtn", "wait 1", "print Text", "wait 3.1", "print Text", "print MiniGame",
            "drag Extra1 0 1.89", "print Extra1", "drag SpellSet1 3 3", "print SpellSet1",
            "drag SpellSet1 -2.5 1.89", "drag SpellSet2 -1.5 1.89", "drag SpellSet3 -0.5 1.89",
            "drag SpellSet4 0.5 1.89", "drag SpellSet5 1.5 1.89", "drag SpellSet6 2.5 1.89", "wait 2",
            "print MiniGame", "print ABCBoard", "print SpellSet6", "print NextBtn",
            "print GameManager.Front1Paint", "print GameManager.Front4Paint", "tap NextBtn");

        // Dropped away: the brush goes back and the wall hides again.
        Assert.StartsWith("PaintBrush pos (-3.60, -1.72,", HostRun.Lines(o, "PaintBrush pos")[0]);
        string[] wall = HostRun.Lines(o, "Paint1 pos");
        Assert.Contains("sprite Ipaint-1 color (1.00, 1.00, 1.00, 0.00)", wall[0]);
        Assert.Contains("sprite Ipaint-1 color (1.00, 1.00, 1.00, 1.00)", wall[1]);
        Assert.Contains("sprite Ppaint-2 color (1.00, 1.00, 1.00, 1.00)", HostRun.Lines(o, "Paint2 pos")[0]);
        Assert.Contains("sprite Ypaint-4 color (1.00, 1.00, 1.00, 1.00)", HostRun.Lines(o, "Paint3 pos")[0]);
        Assert.Contains("sprite Bpaint-3 color (1.00, 1.00, 1.00, 1.00)", HostRun.Lines(o, "Paint4 pos")[0]);
        // text[0] is taken 1 s after BoardBtn and text[1] 3.1 s later; the MiniGame prints come
        // before the board opens, after it opens and after the sixth letter.
        string[] text = HostRun.Lines(o, "Text pos"), mini = HostRun.Lines(o, "MiniGame pos");
        Assert.Contains("material 1.00", text[0]);
        Assert.Contains("material 0.00", text[1]);
        Assert.Contains("active False", mini[0]);
        Assert.Contains("active True", mini[1]);
        Assert.Contains("active False", mini[2]);
        // The extra letter and a letter dropped away go back.
        Assert.StartsWith("Extra1 pos (5.00, -1.11, 0.00)", HostRun.Lines(o, "Extra1 pos")[0]);
        Assert.StartsWith("SpellSet1 pos (-3.50, -1.11, 0.00)", HostRun.Lines(o, "SpellSet1 pos")[0]);
        Assert.StartsWith("ABCBoard pos (-0.05, 2.77, 0.00) scale (1.00, 0.79, 1.00)", HostRun.Lines(o, "ABCBoard pos")[0]);
        Assert.Contains("active True", HostRun.Lines(o, "SpellSet6 pos")[0]);
        Assert.StartsWith("NextBtn pos (3.17, -2.10, 0.00)", HostRun.Lines(o, "NextBtn pos")[0]);
        // The stored values are the numbers of the buttons used: PaintBtn2 for the first wall and
        // PaintBtn3 for the fourth.
        Assert.Contains("GameManager.Front1Paint = 2", o);
        Assert.Contains("GameManager.Front4Paint = 3", o);
        Assert.DoesNotContain("exception in", o);
        Assert.Contains("ad: interstitial game-interstitial-id show", o);
        Assert.Equal(new[] { "scene 7", "scene 8" }, HostRun.Lines(o, "scene "));
    }

    [Fact]
    public void TheInterstitialShowsAgainInALaterScene()
    {
        // Scene 7's ad falls back to the interstitial; scene 1's, on the next play, shows the one loaded after it.
        string o = HostRun.Run(7, "tap NextBtn", "scene 1", "tap NextBtn");
        // Exactly two shows, one for each NextBtn tap.
        Assert.Equal(2, HostRun.Lines(o, "ad: interstitial game-interstitial-id show").Length);
    }
}
