/*
 * Checks the weapon store reached from the menu's Play button: buying weapons and health tiers,
 * the alert text and switching tabs. OpenShop starts the game with its 500 coins and waits out the
 * 2 s loading screen. The tests press WeaponCaches buttons and read prefs, labels and button
 * states.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
    static void OpenShop()
    {
        Game.Start();
        Game.Run("gos_Menu BtnController Play", "wait 2");
    }

    [Fact]
    public void BuyingAWeaponDeductsRecordsAndDisablesItsButton()
    {
        OpenShop();
        // Weapon 1 is free and weapon 2 costs 300, so buying it leaves 200 of the 500. It also
        // stores Gun 2, marks the label Purchased and disables the button.
        Assert.Equal("Free", Game.Text("WeaponText[1]"));
        Assert.Equal("300", Game.Text("WeaponText[2]"));
        Game.Run("WeaponCaches PurchaseWeapons 2");
        Assert.Equal(200, Game.Pref("TotalCoins"));
        Assert.Equal(2, Game.Pref("Gun"));
        Assert.Equal("Purchased", Game.Text("WeaponText[2]"));
        Assert.Equal("Buy Successfully!", Game.Text("buyAlert"));
        Assert.False(Game.Obj("WeaponCaches PurchaseWeapons 2").GetComponent<Button>().enabled);
        // The alert text stays for a second and is cleared between 0.8 s and 1.0 s.
        Game.Run("wait 0.8");
        Assert.Equal("Buy Successfully!", Game.Text("buyAlert"));
        Game.Run("wait 0.2");
        Assert.Equal("", Game.Text("buyAlert"));
    }

    [Fact]
    public void NotEnoughCashDeductsNothing()
    {
        OpenShop();
        // Weapon 4 costs 1500, more than the 500 on hand. It shows the alert and changes no coins,
        // purchase flag, label or button.
        Game.Run("WeaponCaches PurchaseWeapons 4");
        Assert.Equal("Not Enough Cash!", Game.Text("buyAlert"));
        Assert.Equal(500, Game.Pref("TotalCoins"));
        Assert.Equal(0, Game.Pref("isWeapon4Purchased"));
        Assert.Equal("1500", Game.Text("WeaponText[4]"));
        Assert.True(Game.Obj("WeaponCaches PurchaseWeapons 4").GetComponent<Button>().enabled);
    }

    [Fact]
    public void HealthTiersAddUpAndABoughtTierIsNotChargedAgain()
    {
        OpenShop();
        // Health tiers 1 and 0 together add up to Health 40 and cost 300.
        Game.Run("WeaponCaches PurchaseHealths 1", "WeaponCaches PurchaseHealths 0");
        Assert.Equal(40, Game.Pref("Health"));
        Assert.Equal(200, Game.Pref("TotalCoins"));
        // Reloading the menu and reopening the store shows that tier 1 stays marked Purchased
        // across scenes and is not charged a second time.
        Engine.LoadScene("Menu");
        Game.Run("gos_Menu BtnController Play", "wait 2");
        Assert.Equal("Purchased", Game.Text("HealthText[1]"));
        Game.Run("WeaponCaches PurchaseHealths 1");
        Assert.Equal(40, Game.Pref("Health"));
        Assert.Equal(200, Game.Pref("TotalCoins"));
    }

    [Fact]
    public void TabsSwitchTheListAndBackReturnsToTheMenu()
    {
        OpenShop();
        Assert.True(Game.Shown("gos_WeaponSystem"));
        // The Health and Weapon tabs each show their own list and hide the other one.
        Game.Run("WeaponCaches Btn_Controller Health");
        Assert.True(Game.Shown("gos_HealthSystem"));
        Assert.False(Game.Shown("gos_WeaponSystem"));
        Game.Run("WeaponCaches Btn_Controller Weapon");
        Assert.True(Game.Shown("gos_WeaponSystem"));
        Game.Run("WeaponCaches Btn_Controller Back");
        Assert.True(Game.Shown("gos_Menu"));
        Assert.False(Game.Shown("WeaponStore"));
    }
}
