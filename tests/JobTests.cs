/*
 * Each test drives scenes through Session.Do commands (wait, click, slider, stick, release). It
 * checks the printed log in play.Text, the saved PlayerPrefs and game statics. Play.Menu and
 * Play.Game start from known settings. Play.Hunt steers the ship under enemies and keeps it alive
 * until a condition holds.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each thing the game does, through the scenes as the start command joins them.</summary>
public class JobTests
{
    /// <summary>
    /// Reads volume, effects and joystick level as one string, for example 0.2 0.4 0.9 after the
    /// three sliders are set to 0.2, 0.4 and 0.9.
    /// </summary>
    static string Saved() => $"{PlayerPrefs.GetFloat("VolumeLevel")} {PlayerPrefs.GetFloat("FxLevel")} {PlayerPrefs.GetFloat("SvLevel")}";

    [Fact]
    public void LogoOpensTheMenuAfter15AndAHalfSeconds()
    {
        // Waits of 15.4 s and then 0.2 s more bracket the switch to the menu at 15.5 s.
        var play = new Session("Logo").Do("wait 15.4");
        Assert.Equal("Logo", Engine.SceneName);
        play.Do("wait 0.2");
        Assert.Equal("Menu", Engine.SceneName);
    }

    [Fact]
    public void HowToPlayOpensTheTutorialThroughTheLoadingScreenAndPlayThenTheGame()
    {
        // After 0.2 s the loading screen is caught at 75%, and the tutorial's first mission is
        // already set.
        var play = Play.Menu().Do("click HowToPlay", "wait 0.2");
        Assert.Contains("PercentTxt: \"75%\"", play.Text);
        Assert.Equal("Mission 1: \n Go forward", HowToPlay.instance.WaveText.text);
        // Quitting the tutorial and pressing Play must start the real game with the tutorial flag
        // cleared and a score of 0.
        play.Do("click Pause", "click Quit", "wait 0.2", "click Play", "wait 0.2");
        Assert.False(HowToDurum.instance.isHowToPlay);
        Assert.Equal(" Score : 0", Language.instance.ScoreTxt.text);
    }

    [Fact]
    public void OptionsSlideInSaveStoresTheSlidersAndDefaultsPutsThemBack()
    {
        var play = Play.Menu();
        Assert.Equal("0.5 0.7 0.7", Saved());
        play.Do("click Options", "slider Ses Ayarı 0.2", "slider SoundFX Ayarı 0.4", "slider Joystick Ayarı 0.9", "click Save");
        Assert.Contains("animation Options Panel: OptionsMenuSlide", play.Text);
        Assert.Equal("0.2 0.4 0.9", Saved());
        // Defaults resets the sliders on screen only. The stored values stay 0.2 0.4 0.9 until the
        // next Save writes the defaults back.
        play.Do("click Options", "click Defaults");
        Assert.Equal(0.7f, GameObject.Find("Joystick Ayarı").GetComponent<Slider>().normalizedValue);
        Assert.Equal("0.2 0.4 0.9", Saved());
        play.Do("click Save");
        Assert.Equal("0.5 0.7 0.7", Saved());
    }

    [Fact]
    public void NextLanguageTurnsTheMenuTurkishAndTheGameAndItsVoicesFollow()
    {
        // From English, one Next gives Turkish, saved at once. The game scene then uses Turkish
        // texts and the Turkish starting voice.
        var play = Play.Menu().Do("click NextLanguage");
        Assert.Equal("OYNA", LanguageMenu.instance.PlayTxt.text);
        Assert.Equal("Turkish", PlayerPrefs.GetString("Language"));
        play.Do("click Play", "wait 1");
        Assert.Equal("Hazır Değil", Language.instance.NotReadyTxt.text);
        Assert.Contains("sound StartingTR", play.Text);
    }

    [Fact]
    public void AchievementsSignInFirstAndTheLeaderboardAndTheStudiosPagesOpen()
    {
        var play = new Session("Menu");
        // With isGLogin set before the first step, the menu must not sign in on its own. The
        // sign-in line is expected only once Achievements is clicked.
        HowToDurum.instance.isGLogin = true;
        play.Do("wait 0.1");
        Assert.DoesNotContain("signed in", play.Text);
        play.Do("click Achievements", "click Leaderboard", "click Facebook", "click Twitter", "click Trifles");
        foreach (string shown in new[] { "signed in as local offline player", "Play Games achievements: none yet",
            "Play Games leaderboard LEADERBOARD_ID_PLACEHOLDER: no scores yet", "open https://www.facebook.com/pages/Example-Studio/000000000000000",
            "open https://twitter.com/ExampleStudio", "open http://studio.example" })
            Assert.Contains(shown, play.Text);
    }

    [Fact]
    public void WavesBringMeteorsAndRobotsAndNineKillsRaiseTheLevel()
    {
        // A robot let through turns back at the edge of the play area, as its looping path keeps it in play.
        var play = Play.Game();
        Transform through = Pool.instance.Spawn(Game_Controller.instance.Robot1SOL, new Vector3(6, 1.7f, 15), Quaternion.identity);
        play.Do("wait 3");
        Assert.True(through.gameObject.activeSelf);
        Assert.InRange(through.position.x, 3, 6);
        play.Do("stick 0 0.05");
        bool robot = false;
        // The condition is checked before each 0.1 s step. robot latches true once any robot has
        // been active, so the test learns whether robots came before the level reached 1.
        play.Hunt("Meteor", () => (robot |= Engine.ActiveObjects.Any(g => g.name.StartsWith("Robot"))) & Game_Controller.instance.Seviye == 1);
        Assert.True(robot);
        // 900 means nine kills at 100 points each, the nine kills that raise the level.
        Assert.Equal(900, Player_Controller.Score);
        play.Do("wait 0.02");
        // One more step lets the meteor speed change to -5.5 for the new level.
        Assert.Equal(-5.5f, Game_Controller.instance.MeteorSpeed);
    }

    [Fact]
    public void TheShipFlownOffTheRightEdgeComesBackOnTheLeft()
    {
        // Holding the stick right for 1.2 s carries the ship past the right edge. It must reappear
        // between x -6.9 and -5.
        var play = Play.Game().Do("stick 1 0", "wait 1.2");
        Assert.InRange(Player_Controller.instance.transform.position.x, -6.9f, -5f);
    }

    [Fact]
    public void RobotsShootTheShipAndAHitCostsALifeAndAStar()
    {
        var play = Play.Game();
        bool shot = false;
        // Up to 600 steps of 0.1 s, 60 s in all, are waited until the first life is lost, noting
        // whether an enemy shot was ever seen.
        for (int i = 0; i < 600 && Player_Controller.Lives == 3; i++)
        {
            play.Do("wait 0.1");
            shot |= GameObject.Find("Enemy Shot(Clone)") != null;
        }
        Assert.True(shot);
        Assert.Equal(2, Player_Controller.Lives);
        Assert.Contains("Star1 hidden", play.Text);
    }

    [Fact]
    public void TheShieldTakesAMeteorAndTheChargedStrikeClearsTheScreen()
    {
        var play = Play.Game().Do("click Shield");
        // The hunt stops once the shield has taken a meteor. The strike counter is then set to 35,
        // charged enough for Special to fire the BigBang that must clear every meteor.
        play.Hunt("Meteor", () => Shield.instance.Lives < 3);
        SpecialStroke.sayac = 35;
        play.Do("wait 0.02", "click Special", "wait 0.1");
        Assert.NotNull(GameObject.Find("BigBang(Clone)"));
        Assert.Null(GameObject.Find("Meteor(Clone)"));
    }

    [Fact]
    public void PauseStopsTimeAndResumeAgainAndQuitSaveTheSliders()
    {
        var play = Play.Game().Do("click Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("hidden Joystick", play.Text);
        play.Do("slider Joystick Ayarı 0.3", "click Resume", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        // The slider at 0.3 must give a ship speed of 3, compared to 3 decimals.
        Assert.Equal(3f, Player_Controller.speed, 3);
        play.Do("click Pause", "click Defaults", "click Again", "wait 0.2");
        // Two scene Game lines in the log mean Again reloaded the scene once. Defaults then Again
        // must store the default joystick level of 0.7.
        Assert.Equal(2, play.Text.Split("scene Game").Length - 1);
        Assert.Equal(0.7f, PlayerPrefs.GetFloat("SvLevel"));
        // Quit must restore normal time and keep the volume moved in the pause menu.
        play.Do("click Pause", "slider Ses Ayarı 0.1", "click Quit", "wait 0.2");
        Assert.Equal("Menu", Engine.SceneName);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0.1f, PlayerPrefs.GetFloat("VolumeLevel"));
    }

    [Fact]
    public void AMeteorKillAddsToTheSavedCountForTheAchievement()
    {
        var play = Play.Menu();
        // The 49 saved kills plus one more make 50, the STONE_BREAKER edge.
        PlayerPrefs.SetInt("Meteor", 49);
        play.Do("click Play", "wait 0.2", "stick 0 0.05");
        play.Hunt("Meteor", () => TriflesAchievements.instance.MeteorSayisi > 0);
        Assert.Contains("Play Games: achievement ACHIEVEMENT_ID_STONE_BREAKER 100%", play.Text);
    }

    [Fact]
    public void TheTutorialsMissionsFollowTheirActions()
    {
        // Up, then right for 2 s, then release must finish the first two missions and move the
        // tutorial to wave 3.
        var play = Play.Game(tutorial: true).Do("stick 0 1", "wait 0.1", "stick 1 0", "wait 2", "release");
        Assert.Equal(3, HowToPlay.instance.Wave);
        play.Do("click Shield");
        play.Hunt("Meteor", () => HowToPlay.instance.Wave == 4);
        play.Do("stick 0 0.05");
        play.Hunt("Meteor", () => HowToPlay.instance.Wave == 5);
        HowToPlay.instance.WaveKontrol(6); // as when a power-up is taken
        play.Hunt("Robot", () => HowToPlay.instance.Wave == 7);
        // The counter is set one short of the 35 used above, so the hunted meteor kill charges the
        // strike for the step from wave 7 to 8.
        SpecialStroke.sayac = 34;
        play.Hunt("Meteor", () => HowToPlay.instance.Wave == 8);
        play.Do("click Special", "wait 0.1");
        Assert.Equal(9, HowToPlay.instance.Wave);
        // Each mission heading must appear after the one before it. IndexOf searches on from the
        // last match, and a miss gives -1, which fails with the mission's name.
        int at = 0;
        foreach (string mission in new[] { "1:   Go", "2:   Discover", "3:   Activate", "4:   Destroy meteoroids", "5:   Destroy special", "6:   Destroy robots", "7:   Stay", "8:   Use" })
            Assert.True((at = play.Text.IndexOf("WaveText: \"Mission " + mission, at)) > 0, mission);
    }

    [Fact]
    public void TheScreenNeverSleepsAndEffectsPlayAtTheSavedLevel()
    {
        var play = Play.Menu();
        Assert.Contains("screen: never sleeps", play.Text);
        play.Do("click Options", "slider SoundFX Ayarı 0.3", "click Save", "wait 0.1", "click Options");
        // EndsWith checks the last line, the click of reopening Options, which plays at the saved
        // level of 0.30.
        Assert.EndsWith("sound Click volume 0.30\n", play.Text);
        play.Do("click Play", "wait 0.2", "stick 0 1", "wait 0.1");
        Assert.Contains("sound DefaultFire_S volume 0.30", play.Text);
    }
}
