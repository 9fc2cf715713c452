/*
 * Checks map selection in the menu scene: browsing the maps, buying one with coins, returning to
 * the menu and picking a level. OpenMaps starts the game, writes a chosen coin total to
 * PlayerPrefs and steps through the weapon store to the map screen. The tests then press
 * BIKESelection and levelSelection buttons and read headings, shown objects, prefs and the loaded
 * scene.
 */
using UnityEngine;
using Xunit;

public class MapTests
{
    /// <summary>
    /// The coins are set after Game.Start, so they overwrite the first-start grant. The 2 s wait
    /// covers the loading screen and the 1.5 s wait covers the move to the map screen.
    /// </summary>
    static void OpenMaps(int coins)
    {
        Game.Start();
        PlayerPrefs.SetInt("TotalCoins", coins);
        Game.Run("gos_Menu BtnController Play", "wait 2", "WeaponCaches BtnNext", "wait 1.5");
        Assert.True(Game.Shown("BIKESelection"));
    }

    [Fact]
    public void AnUnboughtMapKeepsShowingBuy()
    {
        // The second map, De_Dust, is not owned, so its buy button stays shown after a second.
        OpenMaps(500);
        Game.Run("BIKESelection BtnController Next");
        Assert.Equal("De_Dust", Game.Text("headingText"));
        Game.Run("wait 1");
        Assert.True(Game.Shown("buyButton"));
        Assert.False(Game.Shown("playButton"));
    }

    [Fact]
    public void BuyingAMapChargesOnYesOnlyAndThenShowsPlay()
    {
        // De_Dust costs 3000, so 3500 coins leave 500. Pressing No on the popup charges nothing
        // and keeps the buy button.
        OpenMaps(3500);
        Game.Run("BIKESelection BtnController Next", "BIKESelection BtnController Buy");
        Assert.True(Game.Shown("buyPopUpSuccess"));
        Game.Run("buyPopUpSuccess BtnController No");
        Assert.False(Game.Shown("buyPopUpSuccess"));
        Assert.Equal(3500, Game.Pref("TotalCoins"));
        Assert.True(Game.Shown("buyButton"));
        Game.Run("BIKESelection BtnController Buy", "buyPopUpSuccess BtnController Yes");
        Assert.Equal(500, Game.Pref("TotalCoins"));
        Assert.Equal(1, Game.Pref("isBIKE1Purchased"));
        // The play button replaces the buy button only after a wait of one second.
        Game.Run("wait 1");
        Assert.True(Game.Shown("playButton"));
        Assert.False(Game.Shown("buyButton"));
    }

    [Fact]
    public void TooFewCoinsOpenTheFailPopup()
    {
        // At 2999 coins, one short of the 3000 price, the fail popup opens instead of the success
        // one. Pressing buyBack closes it and charges nothing.
        OpenMaps(2999);
        Game.Run("BIKESelection BtnController Next", "BIKESelection BtnController Buy");
        Assert.True(Game.Shown("buyPopUpFailed"));
        Assert.False(Game.Shown("buyPopUpSuccess"));
        Game.Run("BIKESelection BtnController buyBack");
        Assert.False(Game.Shown("buyPopUpFailed"));
        Assert.Equal(2999, Game.Pref("TotalCoins"));
    }

    [Fact]
    public void NextAndPreviousWrapAround()
    {
        OpenMaps(500);
        // Previous from the first map jumps to index 3 (De_Aztec), and Next from there goes back
        // to index 0 (" City ", spaces included). The city map shows play with no buy.
        Game.Run("BIKESelection BtnController Previous");
        Assert.Equal("De_Aztec", Game.Text("headingText"));
        Assert.True(Game.Shown("BIKEMeshObjs[3]"));
        Assert.False(Game.Shown("BIKEMeshObjs[0]"));
        Game.Run("BIKESelection BtnController Next");
        Assert.Equal(" City ", Game.Text("headingText"));
        Assert.True(Game.Shown("BIKEMeshObjs[0]"));
        Assert.True(Game.Shown("playButton"));
        Assert.False(Game.Shown("buyButton"));
    }

    [Theory]
    [InlineData("BIKESelection BtnController Back")]
    [InlineData("key Escape")]
    public void BackAndEscapeReturnToTheMenu(string command)
    {
        OpenMaps(500);
        Game.Run(command);
        // Escape on the map screen returns to the menu. It does not open the exit panel that
        // Escape opens from the menu itself.
        Assert.True(Game.Shown("gos_Menu"));
        Assert.False(Game.Shown("BIKESelection"));
        Assert.False(Game.Shown("ExitPanel"));
    }

    [Fact]
    public void TheFreeMapLeadsFromTheMenuToTheCityHud()
    {
        Game.Start();
        Game.Run("gos_Menu BtnController Play", "wait 2");
        Assert.True(Game.Shown("WeaponStore"));
        // The city map is free, so Play goes on to level selection. It shows the city levels, not
        // the aztec ones, and its first level button is unlocked.
        Game.Run("WeaponCaches BtnNext", "wait 1.5", "BIKESelection BtnController Play", "wait 1");
        Assert.True(Game.Shown("levelSelection"));
        Assert.True(Game.Shown("de_city"));
        Assert.False(Game.Shown("de_aztec"));
        Assert.True(Game.Shown("de_city_UnLockedButton[0]"));
        Game.Run("levelSelection BtnController LevelSelection1", "wait 2");
        Assert.Equal("Only_de_city", Engine.scene);
        // The clock in the loaded level starts at 01:00 and shows 00:59 after half a second.
        Assert.Equal("01:00", Game.Text("timeText"));
        Game.Run("wait 0.5");
        Assert.Equal("00:59", Game.Text("timeText"));
    }

    [Fact]
    public void UnlockedLevelButtonsFollowTheSavedKeys()
    {
        OpenMaps(500);
        // A city_LevelN key set to 1 unlocks button N-1. Button 0 is unlocked with no key. Keys 2
        // and 4 unlock buttons 1 and 3 and leave buttons 2 and 4 locked.
        PlayerPrefs.SetInt("city_Level2", 1);
        PlayerPrefs.SetInt("city_Level4", 1);
        Game.Run("BIKESelection BtnController Play", "wait 1");
        foreach (var (level, unlocked) in new[] { (0, true), (1, true), (2, false), (3, true), (4, false) })
        {
            Assert.Equal(unlocked, Game.Shown($"de_city_UnLockedButton[{level}]"));
            Assert.Equal(!unlocked, Game.Shown($"de_city_LockedButton[{level}]"));
        }
    }

    [Fact]
    public void ALevelButtonStoresSelectLevelAndLoadsTheMapAfterTwoSeconds()
    {
        OpenMaps(500);
        // The LevelSelection5 button stores SelectLevel 4. The scene is still Menu at 1.8 s and
        // becomes Only_de_city at 2 s.
        Game.Run("BIKESelection BtnController Play", "wait 1", "levelSelection BtnController LevelSelection5", "wait 1.8");
        Assert.Equal(4, Game.Pref("SelectLevel"));
        Assert.Equal("Menu", Engine.scene);
        Game.Run("wait 0.2");
        Assert.Equal("Only_de_city", Engine.scene);
    }

    [Theory]
    [InlineData("levelSelection BtnController Back", false)]
    [InlineData("levelSelection Back", true)]
    public void LevelSelectionBackShowsTheMenuInPlaceOrReloadsIt(string command, bool reloads)
    {
        OpenMaps(500);
        Game.Run("BIKESelection BtnController Play", "wait 1");
        var menu = Game.Obj("gos_Menu");
        Game.Run(command, "wait 0.1");
        Assert.Equal("Menu", Engine.scene);
        Assert.True(Game.Shown("gos_Menu"));
        Assert.False(Game.Shown("levelSelection"));
        Assert.Equal(reloads, !ReferenceEquals(menu, Game.Obj("gos_Menu")));
    }
}
