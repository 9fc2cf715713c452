/*
 * Checks the Menu scene: the coins granted on the first start, ads and their logged output, the
 * loading screens, the settings and exit panels, the link buttons and the rewarded video bonus.
 * Each test starts the game with Game.Start and then runs commands against gos_Menu,
 * SliderController or WeaponCaches. Some tests capture the console output with Game.Output, and
 * one sets Advertisement.answer to make a video fail.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests
{
    [Fact]
    public void FirstStartGrantsFiveHundredCoinsOnlyOnce()
    {
        Game.Start();
        Assert.Equal(500, Game.Pref("TotalCoins"));
        Assert.Equal("500", Game.Text("TotalCoins"));
        // After the coins are changed and the menu is loaded again, they stay at 100, so the 500
        // grant is given only on the first start.
        PlayerPrefs.SetInt("TotalCoins", 100);
        Engine.LoadScene("Menu");
        Game.Run("wait 0.1");
        Assert.Equal(100, Game.Pref("TotalCoins"));
        Assert.Equal("100", Game.Text("totalScore"));
    }

    [Fact]
    public void StartAppLoadsAndAnInterstitialShowsOnlyWhenTheMenuComesBack()
    {
        // The first menu start only loads ads and shows no splash and no interstitial. Loading the
        // menu again, as when coming back from elsewhere, shows the interstitial.
        var first = Game.Output(() => { Game.Start(); Game.Run("wait 0.5"); });
        Assert.Contains("startapp: init", first);
        Assert.Contains("startapp: load ad", first);
        Assert.DoesNotContain("startapp: splash", first);
        Assert.DoesNotContain("admob: interstitial", first);
        var back = Game.Output(() => Engine.LoadScene("Menu"));
        Assert.Contains("admob: interstitial INTERSTITIAL_AD_UNIT_ID shown", back);
    }

    [Theory]
    [InlineData("Play", 2.0, "WeaponStore")]
    [InlineData("Attachments", 2.5, "AttachmentSystem")]
    public void PlayAndAttachmentsOpenTheirScreenAfterLoading(string button, double seconds, string screen)
    {
        Game.Start();
        // FormattableString.Invariant writes the wait with a dot, for example "wait 1.8", whatever
        // the culture. The loading screen is checked 0.2 s before the screen is due.
        Game.Run("gos_Menu BtnController " + button, FormattableString.Invariant($"wait {seconds - 0.2}"));
        Assert.True(Game.Shown("levelloading"));
        Assert.False(Game.Shown(screen));
        Game.Run("wait 0.2");
        Assert.True(Game.Shown(screen));
        Assert.False(Game.Shown("gos_Menu"));
        Assert.False(Game.Shown("levelloading"));
    }

    [Fact]
    public void SettingAndExitPanelsOpenCloseAndExitOkQuits()
    {
        Game.Start();
        Game.Run("gos_Menu BtnController Setting");
        Assert.True(Game.Shown("settingPanel"));
        Game.Run("gos_Menu BtnController SettingClose");
        Assert.False(Game.Shown("settingPanel"));
        Game.Run("key Escape");
        Assert.True(Game.Shown("ExitPanel"));
        // Opening the exit panel with Escape leaves FromLevel at 0.
        Assert.Equal(0, Game.Pref("FromLevel"));
        Game.Run("gos_Menu ExitBack");
        Assert.False(Game.Shown("ExitPanel"));
        Game.Run("gos_Menu BtnController Exit");
        Assert.True(Game.Shown("ExitPanel"));
        // Only ExitOK sets quitRequested. Opening the panel does not.
        Assert.False(Engine.quitRequested);
        Game.Run("gos_Menu ExitOK");
        Assert.True(Engine.quitRequested);
    }

    [Fact]
    public void LinkButtonsOpenTheirAddress()
    {
        Game.Start();
        // The Rate button opens the store page. OpenLink opens whatever address it is given.
        var output = Game.Output(() => Game.Run("gos_Menu BtnController Rate", "gos_Menu OpenLink https://example.com/news"));
        Assert.Contains("open url: https://play.google.com/store/apps/details?id=APP_PACKAGE_ID", output);
        Assert.Contains("open url: https://example.com/news", output);
    }

    [Fact]
    public void AMenuButtonShowsAnInterstitial()
    {
        Game.Start();
        // Even SettingClose shows an interstitial.
        var output = Game.Output(() => Game.Run("gos_Menu BtnController SettingClose"));
        Assert.Contains("admob: interstitial INTERSTITIAL_AD_UNIT_ID shown", output);
    }

    [Fact]
    public void SliderControllerShowsTheMenuAndItsDialogues()
    {
        Game.Start();
        Assert.True(Game.Shown("gos_Menu"));
        Assert.False(Game.Shown("BIKESelection"));
        Game.Run("SliderController VideoDialogue");
        Assert.True(Game.Shown("gos_watchVideo"));
        Game.Run("SliderController WatchVideo 50");
        Assert.True(Game.Shown("gos_Cong"));
        Game.Run("SliderController CloseDialogue");
        Assert.False(Game.Shown("gos_watchVideo"));
        Assert.False(Game.Shown("gos_Cong"));
    }

    [Theory]
    [InlineData("gos_Menu")]
    [InlineData("SliderController")]
    [InlineData("WeaponCaches")]
    public void AFinishedVideoCreditsTheBonusAndCongratulates(string screen)
    {
        Game.Start();
        // A rewarded video with bonus 100 adds it to the 500 start grant, giving 600. Each of the
        // three screens pays the bonus the same way.
        Game.Run(screen + " WatchVideo 100");
        Assert.Equal(600, Game.Pref("TotalCoins"));
        Assert.True(Game.Shown("gos_Cong"));
        Assert.False(Game.Shown("gos_VideoNotAvaiable"));
    }

    [Theory]
    [InlineData("gos_Menu")]
    [InlineData("SliderController")]
    [InlineData("WeaponCaches")]
    public void AFailedVideoOpensVideoNotAvailableAndCreditsNothing(string screen)
    {
        Game.Start();
        // When the ad answers Failed, the not-available popup opens and no coins are added.
        Advertisement.answer = ShowResult.Failed;
        Game.Run(screen + " WatchVideo 100");
        Assert.Equal(500, Game.Pref("TotalCoins"));
        Assert.True(Game.Shown("gos_VideoNotAvaiable"));
        Assert.False(Game.Shown("gos_Cong"));
    }

    [Fact]
    public void ABonusThatIsNoNumberThrowsAndCreditsNothing()
    {
        Game.Start();
        // A bonus that is not a number throws FormatException before any coins are added.
        Assert.Throws<FormatException>(() => Game.Run("gos_Menu WatchVideo lots"));
        Assert.Equal(500, Game.Pref("TotalCoins"));
    }
}
