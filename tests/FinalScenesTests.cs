/*
 * Tests the last two scenes through the host process and the ads manager inside this process.
 * Scene 12 must show the paints picked earlier. Scene 13 must show the chosen paints and windows,
 * and its rate, replay and home buttons must work. When two ads managers are added, only the first
 * one's ad setup should appear, and links should open only while no exit dialog is up.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("in-process engine")]
public class FinalScenesTests
{
    [Fact]
    public void FinishedClassroomShowsChosenPaintsThenNext()
    {
        string o = HostRun.Run(12, "print BackPaint", "print Side1Paint", "print Side2Paint", "wait 2", "print NextBtn", "tap NextBtn");
        Assert.Contains("sprite BackPaint1 ", o);
        Assert.Contains("sprite SidePaint3 ", o);
        Assert.Contains("sprite RightSide3 ", o);
        Assert.StartsWith("NextBtn pos (3.23, -1.97", HostRun.Lines(o, "NextBtn pos")[0]);
        Assert.Equal(new[] { "scene 12", "scene 13" }, HostRun.Lines(o, "scene "));
    }

    [Fact]
    public void FinishedSchoolShowsPicksAndItsButtonsWork()
    {
        string o = HostRun.Run(13, "print Paint3", "print Paint4", "print WindowSet12", "print TopSmallW6", "wait 2.5", "print RateBtn",
            "tap RateBtn", "tap ReplayBtn", "print GameManager.PaintSide", "scene 13", "wait 2.5", "tap HomeBtn");
        Assert.Contains("ad: chartboost show Default", o);
        Assert.Contains("sprite Bpaint-4 ", HostRun.Lines(o, "Paint3 pos")[0]);
        Assert.Contains("sprite Ppaint-3 ", HostRun.Lines(o, "Paint4 pos")[0]);
        Assert.Contains("sprite window1 ", HostRun.Lines(o, "WindowSet12 pos")[0]);
        Assert.Contains("sprite top-small-window-1 ", HostRun.Lines(o, "TopSmallW6 pos")[0]);
        Assert.StartsWith("RateBtn pos (3.87, -2.09", HostRun.Lines(o, "RateBtn pos")[0]);
        Assert.Contains("OpenURL market://details?id=com.example.schoolbuilder", o);
        Assert.Contains("GameManager.PaintSide = 1", o);
        // Replay leads to scene 1, the scene command reloads 13, and Home goes to scene 0.
        Assert.Equal(new[] { "scene 13", "scene 1", "scene 13", "scene 0" }, HostRun.Lines(o, "scene "));
    }

    [Fact]
    public void AdsManagerStartsOnceAndOpensNoLinkWhileTheExitDialogShows()
    {
        TextWriter console = Console.Out;
        StringWriter o = new StringWriter();
        Console.SetOut(o);
        try
        {
            TsAdsManager first = new GameObject("Ads1").AddComponent<TsAdsManager>();
            first.PSBannerID = "b1";
            first.PSInterstitialID = "i1";
            first.GooglePackage = "pkg";
            first.GameAccount = AccountName.BrameFen;
            TsAdsManager second = new GameObject("Ads2").AddComponent<TsAdsManager>();
            second.GameAccount = AccountName.JalvaNex;
            // One frame lets both new managers run their startup before the static calls.
            Engine.Frame();
            TsAdsManager.LoadMoreFun();
            TsAdsManager.RateUs();
            // The two calls after this must print nothing, so the expected text holds just two
            // OpenURL lines.
            GameManager.Instance.b_ExitDialogEnable = true;
            TsAdsManager.LoadMoreFun();
            TsAdsManager.RateUs();
            GameManager.Instance.b_ExitDialogEnable = false;
        }
        finally { Console.SetOut(console); }
        // Nothing from Ads2 appears, because only the first manager sets up ads. Carriage returns
        // are stripped so the text still matches where Console writes CRLF line ends.
        Assert.Equal("ad: banner b1 SmartBanner Top\nad: banner b1 load, child-directed True\nad: banner b1 show\n"
            + "ad: interstitial i1\nad: interstitial i1 load, child-directed True\nad: unity ads initialize \nad: chartboost cache Default\n"
            + "OpenURL market://search?q=pub:BrameFen\nOpenURL market://details?id=pkg\n", o.ToString().Replace("\r", ""));
    }
}
