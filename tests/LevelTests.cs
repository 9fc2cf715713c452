/*
 * Drives a level of the game through the Game harness with text commands and timed waits, then
 * checks the HUD, its panels, the stored prefs and the static GameController and GuiController
 * state. Each test loads a map scene at a level index with Game.Level and then pushes time forward
 * with "wait" commands. The tests cover the countdown timer, enemy counts, pausing, the level-end
 * panels and the buttons on them, the coins paid at mission end, and the timed voice, fire and
 * fade effects.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Turns off all three enemies. It is called even after one of them is already off; turning it
    /// off a second time must not change the count.
    /// </summary>
    static void KillAllEnemies() => Game.Run("Enemy1 SetActive false", "Enemy2 SetActive false", "Enemy3 SetActive false");

    [Fact]
    public void TheTimerCountsDownTurnsRedAndEndsTheGameUnderOneSecond()
    {
        // The clock starts at one minute. After 50.5 s, 9.5 s are left and the display shows
        // 00:09, so the seconds are cut off, not rounded. The text has turned red by then.
        Game.Level("Only_de_city", 0);
        Assert.Equal("01:00", Game.Text("timeText"));
        Game.Run("wait 50.5");
        Assert.Equal("00:09", Game.Text("timeText"));
        Assert.Equal(Color.red, Game.Obj("timeText").GetComponent<Text>().color);
        Assert.False(Game.Shown("GameOverPanel"));
        // After 59.1 s in all, 0.9 s are left. The display reads 00:00 and the game ends at once,
        // without waiting for a full zero.
        Game.Run("wait 8.6");
        Assert.Equal("00:00", Game.Text("timeText"));
        Assert.True(Game.Shown("GameOverPanel"));
        Assert.False(Game.Shown("GamePlayPanel"));
        // Once the game is over, timeCount must stay the same for another second.
        var stopped = GameController.timeCount;
        Game.Run("wait 1");
        Assert.Equal(stopped, GameController.timeCount);
    }

    [Fact]
    public void TheLastEnemyCompletesTheMissionAndStopsTheClock()
    {
        Game.Level("Only_de_city", 0);
        // The label reads "total/killed", so it goes from 3/0 to 3/1 once one enemy is off.
        Assert.Equal("3/0", Game.Text("enemiesText"));
        Game.Run("Enemy2 SetActive false");
        Assert.Equal("3/1", Game.Text("enemiesText"));
        Assert.False(GuiController.missionComplete);
        KillAllEnemies();
        Assert.True(GuiController.missionComplete);
        var stopped = Game.Text("timeText");
        Game.Run("wait 2");
        Assert.Equal(stopped, Game.Text("timeText"));
    }

    [Fact]
    public void PauseFreezesTheClockAndResumeRestartsIt()
    {
        Game.Level("Only_de_city", 0);
        // The wait before pausing lets the clock run a little, so the pause has a running value to
        // freeze.
        Game.Run("wait 1", "GuiController BtnController Pause");
        Assert.True(Game.Shown("PausePanel"));
        Assert.False(Game.Shown("GamePlayPanel"));
        var paused = GameController.timeCount;
        Game.Run("wait 5");
        Assert.Equal(paused, GameController.timeCount);
        Game.Run("GuiController BtnController Resume", "wait 1");
        Assert.False(Game.Shown("PausePanel"));
        Assert.True(Game.Shown("GamePlayPanel"));
        // After resuming, one second of play must take at least 0.9 off the frozen value.
        Assert.True(GameController.timeCount < paused - 0.9f);
    }

    [Fact]
    public void RestartReloadsTheLevelAfterHalfASecond()
    {
        Game.Level("Only_de_city", 0);
        // Restart works from the pause panel. The HUD object is saved at 0.3 s, before the half
        // second is up, so the check further down can show that a new HUD replaced it.
        Game.Run("GuiController BtnController Pause", "GuiController BtnController Restart", "wait 0.3");
        var hud = Game.Obj("GuiController");
        Game.Run("wait 0.2");
        Assert.Equal("Only_de_city", Engine.scene);
        Assert.NotSame(hud, Game.Obj("GuiController"));
        Assert.False(Game.Shown("PausePanel"));
    }

    [Fact]
    public void PauseMenuReturnsToTheMenuAsComingBackFromALevel()
    {
        Game.Level("Only_de_city", 0);
        // Menu is pressed while paused. The checks then confirm that timeScale is back to 1 and
        // that the main menu opens, not map selection.
        Game.Run("GuiController BtnController Pause", "GuiController BtnController Menu", "wait 0.1");
        Assert.Equal("Menu", Engine.scene);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Game.Shown("gos_Menu"));
        Assert.False(Game.Shown("BIKESelection"));
    }

    [Theory]
    [InlineData("GameOverPanel")]
    [InlineData("MissionCompletePanel")]
    public void DogSelectionAfterALevelOpensMapSelectionInTheMenu(string panel)
    {
        Game.Level("Only_de_city", 0);
        // Waiting a full 60 s runs the clock out and gives game over. Killing every enemy and
        // waiting 1 s gives the mission-complete panel.
        if (panel == "GameOverPanel") Game.Run("wait 60");
        else { KillAllEnemies(); Game.Run("wait 1"); }
        Assert.True(Game.Shown(panel));
        Game.Run("GuiController BtnController DogSelection", "wait 0.1");
        Assert.Equal("Menu", Engine.scene);
        Assert.True(Game.Shown("BIKESelection"));
        Assert.False(Game.Shown("gos_Menu"));
    }

    /// <summary>
    /// Level indices 2 and 6 pay out different totals, 535 and 570. They unlock city_Level4 and
    /// city_Level8, the key numbered index + 2. The aztec key with that number stays 0.
    /// </summary>
    [Theory]
    [InlineData(2, 535, "city_Level4")]
    [InlineData(6, 570, "city_Level8")]
    public void MissionCompleteCreditsByLevelAdvancesAndUnlocksTheNext(int level, int coins, string unlocked)
    {
        Game.Level("Only_de_city", level);
        Game.Run("wait 5");
        KillAllEnemies();
        // The mission-complete panel is still hidden 0.8 s after the last kill and appears at 1.0
        // s.
        Game.Run("wait 0.8");
        Assert.False(Game.Shown("MissionCompletePanel"));
        Game.Run("wait 0.2");
        Assert.True(Game.Shown("MissionCompletePanel"));
        Assert.False(Game.Shown("GamePlayPanel"));
        Assert.Equal(coins, Game.Pref("TotalCoins"));
        Assert.Equal(level + 1, Game.Pref("SelectLevel"));
        Assert.Equal(1, Game.Pref(unlocked));
        Assert.Equal(0, Game.Pref("aztec_Level" + (level + 2)));
    }

    [Fact]
    public void MissionCompleteNextPlaysTheNextLevelAndDoubleCoinsDoubles()
    {
        // The first level of Only_de_dust is index 0. Pressing Next reloads the same scene with a
        // new HUD and stores SelectLevel as 1.
        Game.Level("Only_de_dust", 0);
        KillAllEnemies();
        Game.Run("wait 1");
        var coins = Game.Pref("TotalCoins");
        Game.Run("GuiController BtnController DoubleCoins");
        Assert.Equal(2 * coins, Game.Pref("TotalCoins"));
        Assert.Equal((2 * coins).ToString(), Game.Text("totalScoreText"));
        var hud = Game.Obj("GuiController");
        Game.Run("GuiController BtnController Next");
        Assert.Equal("Only_de_dust", Engine.scene);
        Assert.NotSame(hud, Game.Obj("GuiController"));
        Assert.Equal(1, Game.Pref("SelectLevel"));
    }

    [Fact]
    public void LevelOneVoiceCensorAndPoliceWalkComeAfterASecond()
    {
        Game.Level("Only_de_city", 0);
        // On level index 0, the censor, the l1_Audio voice and the police walk all start between
        // 0.8 s and 1.0 s after the level loads.
        Game.Run("wait 0.8");
        Assert.False(Game.Shown("censor"));
        Game.Run("wait 0.2");
        Assert.True(Game.Shown("censor"));
        var voice = Game.Obj("MissionVoices").GetComponent<AudioSource>();
        Assert.True(voice.isPlaying);
        Assert.Equal("l1_Audio", voice.clip.name);
        Assert.Equal("Walk with carbine aimed", Game.Obj("policeLevel01").GetComponent<Animation>().playing);
    }

    [Theory]
    [InlineData(6, "fire07", "fire08")]
    [InlineData(7, "fire08", "fire07")]
    public void LevelsSevenAndEightPutOutTheirFire(int level, string fire, string other)
    {
        Game.Level("Only_de_city", level);
        Game.Run("wait 2.8");
        Assert.True(Game.Shown(fire));
        Game.Run("wait 0.2");
        Assert.False(Game.Shown(fire));
        Assert.True(Game.Shown(other));
        Assert.False(Game.Shown("censor"));
    }

    [Fact]
    public void PanelsFadeInHalfAndOutFully()
    {
        Game.Level("Only_de_city", 0);
        Game.Run("wait 0.4");
        // At 0.4 s the fade-out panel is half clear and the fade-in panel has alpha 5/6, checked
        // to 3 decimals.
        Assert.Equal(0.5f, Game.Obj("PanelFadeOut").GetComponent<Image>().alpha, 3);
        Assert.Equal(5 / 6f, Game.Obj("PanelFadeIn").GetComponent<Image>().alpha, 3);
        Game.Run("GuiController BtnController Pause", "wait 2");
        // The fade-in alpha stays at 5/6 through 2 s of pause, so the fades only move while the
        // game is running.
        Assert.Equal(5 / 6f, Game.Obj("PanelFadeIn").GetComponent<Image>().alpha, 3);
        Game.Run("GuiController BtnController Resume", "wait 1");
        // After 1.4 s of running time in all, the fade-in settles at exactly 0.5 and the fade-out
        // is fully clear.
        Assert.Equal(0.5f, Game.Obj("PanelFadeIn").GetComponent<Image>().alpha);
        Assert.Equal(0f, Game.Obj("PanelFadeOut").GetComponent<Image>().alpha);
    }
}
