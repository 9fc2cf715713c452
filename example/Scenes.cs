/*
 * Registers one scene builder under "Menu" and one shared builder under each map name;
 * Engine.LoadScene runs a builder while OnEnable is held back, so every field is wired before any
 * script wakes. Objects made with new GameObject join the engine's list in creation order, which
 * is the order GameObject.Find and the host's reports walk. Menu builds each panel once and hands
 * the same reference to several scripts, so a panel one script shows or hides is what the others
 * see. The host clicks by object name and finds only active objects, so a name change here changes
 * which commands work.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes as the Unity editor would have them: objects named after the fields
/// that point at them, the inspector's data, and the fields wired. Objects start active unless
/// said otherwise.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Each name loads the same Level layout, so the four maps differ only in what the scripts read
    /// from PlayerPrefs and static state.
    /// </summary>
    public static readonly string[] Maps = { "Only_de_city", "Only_de_dust", "Only_de_nuke", "Only_de_aztec" };

    public static void Register()
    {
        Engine.Register("Menu", Menu);
        foreach (var map in Maps) Engine.Register(map, Level);
    }

    /// <summary>
    /// SetActive returns early when the value is unchanged, so only active = false does anything;
    /// it runs before any component is added.
    /// </summary>
    static GameObject Obj(string name, bool active = true)
    {
        var obj = new GameObject(name);
        obj.SetActive(active);
        return obj;
    }

    /// <summary>
    /// Names run from "name[0]", so Objs("BIKEMeshObjs", 4, false) gives BIKEMeshObjs[0] to
    /// BIKEMeshObjs[3]; host commands must use these exact names.
    /// </summary>
    static GameObject[] Objs(string name, int count, bool active) =>
        Enumerable.Range(0, count).Select(i => Obj(name + "[" + i + "]", active)).ToArray();

    /// <summary>
    /// Always active, with an empty text until a script writes one.
    /// </summary>
    static Text Txt(string name) => new GameObject(name).AddComponent<Text>();

    static Text[] Txts(string name, int count) =>
        Enumerable.Range(0, count).Select(i => Txt(name + "[" + i + "]")).ToArray();

    // Every scene has the object that receives the interstitial messages.
    static void Admob() =>
        new GameObject("admob").AddComponent<AdmobManager>().interstitialAdUnitId = "INTERSTITIAL_AD_UNIT_ID";

    static void Menu()
    {
        Admob();
        // One audio source serves as btnSound for every menu script.
        var btnSound = new GameObject("btnSound").AddComponent<AudioSource>();
        var menu = Obj("gos_Menu");
        var weaponStore = Obj("WeaponStore", false);
        var bikeSelection = Obj("BIKESelection", false);
        var levelSelection = Obj("levelSelection", false);
        var loading = Obj("levelloading", false);
        var attachments = Obj("AttachmentSystem", false);
        var cong = Obj("gos_Cong", false);
        var videoNotAvailable = Obj("gos_VideoNotAvaiable", false);
        // MainMenu_Script and WeaponCaches share this Text, so the coins either writes are the
        // ones shown.
        var totalCoins = Txt("TotalCoins");

        var main = menu.AddComponent<MainMenu_Script>();
        main.WeaponStore = weaponStore;
        main.ExitPanel = Obj("ExitPanel", false);
        main.BIKESelection = bikeSelection;
        main.levelloading = loading;
        main.settingPanel = Obj("settingPanel", false);
        main.AttachmentSystem = attachments;
        main.gos_Cong = cong;
        main.gos_VideoNotAvaiable = videoNotAvailable;
        main.TotalCoins = totalCoins;
        main.btnSound = btnSound;

        // Not on the store panel: BtnNext hides that panel while its coroutine runs.
        var shop = new GameObject("WeaponCaches").AddComponent<WeaponCaches>();
        shop.gos_Menu = menu;
        shop.gos_WeaponSystem = Obj("gos_WeaponSystem");
        shop.gos_HealthSystem = Obj("gos_HealthSystem", false);
        shop.AttachmentSystem = attachments;
        shop.SceneSelection = bikeSelection;
        shop.WeapoSelection = weaponStore;
        shop.Loading = loading;
        shop.gos_Cong = cong;
        shop.gos_VideoNotAvaiable = videoNotAvailable;
        shop.buyAlert = Txt("buyAlert");
        // Labels pair with prices by index, so WeaponText[2] goes with 300; the two arrays must
        // stay the same length, as must the three health labels and prices.
        shop.WeaponText = Txts("WeaponText", 7);
        shop.WeaponPrice = new[] { 0, 0, 300, 800, 1500, 2500, 4000 };
        shop.HealthText = Txts("HealthText", 3);
        shop.HealthPrice = new[] { 100, 200, 300 };
        shop.TotalCoins = totalCoins;
        shop.btnSound = btnSound;

        // The script sits on the hidden BIKESelection itself, so the engine runs its Start and
        // Update only once that panel is shown.
        var maps = bikeSelection.AddComponent<PlayerSelection_Script>();
        maps.buyButton = Obj("buyButton", false);
        maps.playButton = Obj("playButton");
        maps.dogSelection = bikeSelection;
        maps.buyPopUpSuccess = Obj("buyPopUpSuccess", false);
        maps.buyPopUpFailed = Obj("buyPopUpFailed", false);
        maps.levelSelection = levelSelection;
        maps.levelloading = loading;
        maps.menuObj = menu;
        maps.BIKEMeshObjs = Objs("BIKEMeshObjs", 4, false);
        // Of the four meshes only the first starts visible.
        maps.BIKEMeshObjs[0].SetActive(true);
        maps.BIKEPriceDisplayText = Txt("BIKEPriceDisplayText");
        maps.headingText = Txt("headingText");
        maps.btnSound = btnSound;
        // The popup's script gets the same BIKESelection panel as the selection script.
        maps.buyPopUpSuccess.AddComponent<buyPopUP>().dogSelection = bikeSelection;

        // Also on a hidden panel, so it wakes only when level selection is shown.
        var levels = levelSelection.AddComponent<LevelSelection_Script>();
        // Sixteen buttons per map: each unlocked one starts hidden and each locked one shown.
        levels.de_aztec_UnLockedButton = Objs("de_aztec_UnLockedButton", 16, false);
        levels.de_aztec_LockedButton = Objs("de_aztec_LockedButton", 16, true);
        levels.de_dust_UnLockedButton = Objs("de_dust_UnLockedButton", 16, false);
        levels.de_dust_LockedButton = Objs("de_dust_LockedButton", 16, true);
        levels.de_city_UnLockedButton = Objs("de_city_UnLockedButton", 16, false);
        levels.de_city_LockedButton = Objs("de_city_LockedButton", 16, true);
        levels.de_nuke_UnLockedButton = Objs("de_nuke_UnLockedButton", 16, false);
        levels.de_nuke_LockedButton = Objs("de_nuke_LockedButton", 16, true);
        levels.loading = loading;
        levels.menuObj = menu;
        levels.levelObj = levelSelection;
        levels.de_aztec = Obj("de_aztec", false);
        levels.de_dust = Obj("de_dust", false);
        levels.de_city = Obj("de_city", false);
        levels.de_nuke = Obj("de_nuke", false);
        levels.btnSound = btnSound;

        // On its own active object, so it starts in the first frame.
        var slider = new GameObject("SliderController").AddComponent<SliderController>();
        slider.gos_Menu = menu;
        slider.gos_DogSelection = bikeSelection;
        slider.gos_watchVideo = Obj("gos_watchVideo", false);
        slider.gos_Cong = cong;
        slider.gos_buyFailPanel = Obj("gos_buyFailPanel", false);
        slider.gos_VideoNotAvaiable = videoNotAvailable;
        slider.totalScore = Txt("totalScore");
    }

    // The four maps share one layout: the HUD, the level's controller, three enemies, the
    // mission voices and the two fading panels.
    static void Level()
    {
        Admob();
        var hud = new GameObject("GuiController").AddComponent<GuiController>();
        hud.btnSound = new GameObject("btnSound").AddComponent<AudioSource>();
        hud.loadingPanel = Obj("loadingPanel", false);
        hud.GamePlayPanel = Obj("GamePlayPanel");
        hud.PausePanel = Obj("PausePanel", false);
        hud.GameOverPanel = Obj("GameOverPanel", false);
        hud.MissionCompletePanel = Obj("MissionCompletePanel", false);
        hud.MissionCompletePanel.AddComponent<MissionComplete>();
        hud.missionBonusText = Txt("missionBonusText");
        hud.timeBonusText = Txt("timeBonusText");
        hud.totalScoreText = Txt("totalScoreText");
        hud.timeText = Txt("timeText");
        hud.enemiesText = Txt("enemiesText");

        // GameController.Start copies 60 into timeCount on the first frame, not at load.
        new GameObject("GameController").AddComponent<GameController>().levelTime = 60;
        // Three active objects tagged "Flesh" make TotalEnemies 3; a host command such as "Enemy1
        // SetActive false" removes one from the count, and once all three are hidden
        // GameController's Update sets missionComplete.
        for (int i = 1; i <= 3; i++) new GameObject("Enemy" + i).tag = "Flesh";

        var voicesObj = new GameObject("MissionVoices");
        voicesObj.AddComponent<AudioSource>();
        var voices = voicesObj.AddComponent<MissionVoices>();
        voices.l1_Audio = new AudioClip { name = "l1_Audio" };
        voices.censor = Obj("censor", false);
        voices.fire07 = Obj("fire07");
        voices.fire08 = Obj("fire08");
        voices.policeLevel01 = Obj("policeLevel01");
        // The Animation component gives MissionVoices something to play on the police object.
        voices.policeLevel01.AddComponent<Animation>();

        // Both images start at alpha 1, the value the host reports until a CrossFadeAlpha moves
        // it.
        var fadeIn = Obj("PanelFadeIn");
        fadeIn.AddComponent<Image>();
        fadeIn.AddComponent<PanelFadeIn>();
        var fadeOut = Obj("PanelFadeOut");
        fadeOut.AddComponent<Image>();
        fadeOut.AddComponent<PanelFadeOut>();
    }
}
