/*
 * Sessions start from settings written to a temporary prefs file by Play.Prefs, one line per key:
 * name, a type letter and the value, split by tabs. The system language is set through Play.Lang.
 * The achievement test calls the report methods directly. It checks that exactly one line is
 * printed for each value inside a tier and none below the first tier.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Settings, languages and the Play Games achievements.</summary>
public class MenuAndAchievementTests
{
    [Theory]
    [InlineData("Menu", "0.3", 0f, 0.3f)]
    [InlineData("Game", "0.3", 0f, 0.3f)]
    [InlineData("Game", "0", 0.5f, 0.7f)]
    public void SettingsStartFromDefaultsOnlyWhenAllThreeAreZero(string scene, string speed, float volume, float shown)
    {
        // Only three zeros count as unset. Then volume becomes 0.5 and the joystick slider 0.7.
        // With the joystick at 0.3 nothing is replaced, so volume stays 0 and the slider shows
        // 0.3.
        new Session(scene, 1, Play.Prefs("VolumeLevel\tf\t0\nFxLevel\tf\t0\nSvLevel\tf\t" + speed)).Do("wait 0.1");
        Assert.Equal(shown, GameObject.Find("Joystick Ayarı").GetComponent<Slider>().normalizedValue);
        Assert.Equal(volume, PlayerPrefs.GetFloat("VolumeLevel"));
    }

    [Fact]
    public void LanguageMenuShowsTheSystemsLanguageThenCyclesTurkishAndEnglishSavingEach()
    {
        Play.Lang("de_DE.UTF-8", () =>
        {
            var play = new Session("Menu").Do("wait 0.02");
            LanguageMenu m = LanguageMenu.instance;
            // German comes first from LANG de_DE. Each click must also write the shown name to the
            // saved Language.
            foreach ((string click, string shown) in new[] { ("", "German PLAY"), ("Next", "Turkish OYNA"), ("Next", "English PLAY"),
                ("Previous", "Turkish OYNA"), ("Previous", "English PLAY") })
            {
                if (click != "") play.Do("click " + click + "Language");
                Assert.Equal(shown, m.LanguageTxt.text + " " + m.PlayTxt.text);
                Assert.Equal(m.LanguageTxt.text, PlayerPrefs.GetString("Language"));
            }
        });
    }

    [Theory]
    [InlineData("French", "Not Ready", "StartingFR")]
    [InlineData("German", "Not Ready", "StartingDE")]
    [InlineData("Japanese", "Not Ready", "StartingJP")]
    [InlineData("Klingon", "Not Ready", "StartingEN")]
    [InlineData("", "Hazır Değil", "StartingTR")]
    public void TextsAndVoicesFollowTheSavedLanguageOrElseTheSystemsAndEnglishOtherwise(string saved, string notReady, string voice)
    {
        // LANG is Turkish for every case, so an empty saved language falls back to Turkish. An
        // unknown one such as Klingon gets English texts and voice but stays saved as is.
        Play.Lang("tr_TR.UTF-8", () =>
        {
            var play = Play.Game(prefs: Play.Prefs(saved == "" ? "" : "Language\ts\t" + saved)).Do("wait 0.6");
            Assert.Equal(notReady, Language.instance.NotReadyTxt.text);
            Assert.Contains("sound " + voice, play.Text);
            Assert.Equal(saved == "" ? "Turkish" : saved, PlayerPrefs.GetString("Language"));
        });
    }

    [Fact]
    public void EachTierIsReportedWithinItsEdgesTheBossOnesExactlyAndBadBoxes25To49AsSteps()
    {
        var play = Play.Menu().Do("click Play", "wait 0.2");
        TriflesAchievements a = TriflesAchievements.instance;
        // Each entry is value:tier, and an empty tier means nothing may be printed. For example,
        // 249:STONE_BREAKER reports 249 and expects STONE_BREAKER, so each tier holds from its
        // lower to its upper edge.
        foreach ((Action<int> report, string tiers) in new (Action<int>, string)[] {
            (a.MeteorAchievements, "49: 50:STONE_BREAKER 249:STONE_BREAKER 250:MINER 999:MINER 1000:CRUSH_ALL 5000:CRUSH_ALL 5001:LITTLE_KING"),
            (a.RobotAchievements, "49: 50:TIN_HUNTING 249:TIN_HUNTING 250:ROBOT_HUNTER 999:ROBOT_HUNTER 1000:C_MON 5000:C_MON 5001:BLOW_UP"),
            (a.BossAchievements, "0: 1:WHICH_BOSS 2:GET_HERE 3:IM_BOSS"),
            (a.GoodBoxAchievements, "9: 10:LUCKY 24:LUCKY 25:YOU_CRAFTY 49:YOU_CRAFTY 50:GOD_LUCK"),
            (a.BadBoxAchievements, "9: 10:LUCK 24:LUCK 25:WHAT_LUCK 49:WHAT_LUCK 50:DESPITE_EVERYTHING") })
            foreach (string tier in tiers.Split(' '))
            {
                string[] t = tier.Split(':');
                int from = play.Text.Length;
                report(int.Parse(t[0]));
                string said = play.Since(from);
                // One report must print exactly one line, counted by newlines. It is 100% except
                // for WHAT_LUCK, which is sent as +2 steps.
                Assert.Equal(t[1] == "" ? 0 : 1, said.Split('\n').Length - 1);
                Assert.Contains(t[1] == "" ? "" : $"achievement ACHIEVEMENT_ID_{t[1]} {(t[1] == "WHAT_LUCK" ? "+2 steps" : "100%")}", said);
            }
    }
}
