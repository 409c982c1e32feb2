/*
 * Plays the main menu through the host process: the play button stays locked during the logo and
 * then opens scene 1, rate opens the store page, and a second visit comes straight to the menu.
 */
using Xunit;

public class MainMenuTests
{
    [Fact]
    public void LogoThenMenuThenPlayAndRate()
    {
        string o = HostRun.Run(0, "tap PlayBtn", "wait 0.6", "print LogoObject", "wait 3.2", "print PlayBtn",
            "tap RateBtn", "tap PlayBtn", "scene 0", "print MainMenu", "wait 3", "print BgSound", "tap PlayBtn");
        Assert.Contains("PlayBtn: not enabled", o);
        Assert.Contains("LogoObject pos (0.00, 0.00, 0.00) scale (1.00, 1.00, 1.00) rot 0.00 active True sprite none color (1.00, 1.00, 1.00, 1.00) material 0.80", o);
        Assert.Contains("PlayBtn pos (-0.40, -2.09, 0.00)", o);
        Assert.Contains("button True collider True", HostRun.Lines(o, "PlayBtn pos")[0]);
        Assert.Contains("OpenURL market://details?id=com.example.schoolbuilder", o);
        Assert.Equal(new[] { "scene 0", "scene 1", "scene 0", "scene 1" }, HostRun.Lines(o, "scene "));
        // The second visit skips the logo: the menu is in place at once, and the music goes on.
        Assert.StartsWith("MainMenu pos (0.00, 0.00, 0.00)", HostRun.Lines(o, "MainMenu pos")[0]);
        // Two visits to the menu still request the banner only once.
        Assert.Single(HostRun.Lines(o, "ad: banner game-banner-id SmartBanner"));
        Assert.EndsWith("playing True", HostRun.Lines(o, "BgSound pos")[0].Trim());
    }
}
