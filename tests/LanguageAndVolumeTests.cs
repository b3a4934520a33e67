/*
 * Checks that the saved language reaches the tutorial's closing countdown. Also checks that the
 * volume set on the pause menu's slider applies to the game music. Both tests start a Session
 * directly rather than through Play.
 */
using UnityEngine;
using Xunit;

public class LanguageAndVolumeTests
{
    [Fact]
    public void TutorialCountdownSpeaksTheSavedLanguage()
    {
        var play = new Session("Menu").Do("wait 0.1");
        PlayerPrefs.SetString("Language", "English");
        play.Do("click HowToPlay", "wait 0.5");
        HowToPlay.instance.WaveKontrol(9);
        play.Do("wait 0.5");
        Assert.Contains("WaveText: \"Missions completed!  5 seconds after, the real battle begins. Get Ready!\"", play.Text);
    }

    [Fact]
    public void MusicPlaysAtTheVolumeSavedFromThePauseMenu()
    {
        var play = new Session("Game").Do("wait 3", "click Pause", "slider Ses Ayarı 0.2", "click Resume", "wait 0.1");
        Assert.Contains("music Game volume 0.20", play.Text);
        Assert.Equal(0.2f, Sesler.instance.GameMusic.volume, 3);
    }
}
