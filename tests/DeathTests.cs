/*
 * Checks what happens when the ship loses its last life: the ad offer, a hit right after the ad, a
 * failed ad, and giving up with Cancel and then Again. Each test starts the Game scene and lets 40
 * seconds pass, after which the game is expected to be frozen on the ad offer. The test then
 * clicks through the panels and checks the printed log, the static counters and Time.timeScale.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class DeathTests
{
    [Fact]
    public void LastLifeOffersTheAdWhichGivesOneLifeAndPlaysOn()
    {
        var play = new Session("Game").Do("wait 40");
        Assert.Contains("ReklamHakTxt: \"Left : 0\"", play.Text);
        Assert.Equal(0, Time.timeScale);

        // The one-second wait runs the ad to its end and gives time to the resumed game.
        play.Do("click +1 Life", "wait 1");
        Assert.Contains("ad: rewardedVideo shown, Finished", play.Text);
        Assert.Null(GameObject.Find("Video Panel"));
        Assert.Equal(1, Player_Controller.Lives);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void AHitInTheFirstFrameAfterTheAdEndsTheGame()
    {
        var play = new Session("Game").Do("wait 40", "click +1 Life");
        // The first robot's shot prefab is spawned right on the ship. It lands in the first step
        // after the ad gives the life back, and that hit is expected to end the game.
        Transform shot = Game_Controller.instance.Robot1SOL.GetComponent<Weapon_Controller>().shot;
        Pool.instance.Spawn(shot, Player_Controller.instance.transform.position, Quaternion.identity);
        play.Do("wait 1");
        Assert.True(Death.instance.ReklamHak < 0);
        Assert.NotNull(GameObject.Find("Game Over Panel"));
    }

    [Fact]
    public void FailedAdShowsItsMessageAndThePanelStays()
    {
        var play = new Session("Game").Do("wait 40");
        // The ad's outcome comes from this static. Failed must leave the life count at 0 and keep
        // the Video Panel open.
        Advertisement.result = ShowResult.Failed;
        play.Do("click +1 Life", "wait 1");
        Assert.Contains("infoVideoTxt: \"Ads not started.Check your internet connection!\"", play.Text);
        Assert.NotNull(GameObject.Find("Video Panel"));
        Assert.Equal(0, Player_Controller.Lives);
    }

    [Fact]
    public void CancelShowsStatisticsScoreAndHighScoreAndAgainStartsAFreshGame()
    {
        // The slight stick push lets the ship score during the 40 seconds, which the later score >
        // 0 check needs.
        var play = new Session("Game").Do("stick 0 0.05", "wait 40");
        // Signing in before Cancel lets the score reach the leaderboard line checked below. The
        // null callback is passed as is.
        Social.localUser.Authenticate(null);
        int score = Player_Controller.Score, meteors = TriflesAchievements.instance.MeteorSayisi;
        Assert.True(score > 0);

        play.Do("click Cancel");
        Assert.Contains($"MeteorTxt: \"Meteor : {meteors}\"", play.Text);
        Assert.Contains($"YourScoreTxt: \"Your Score : {score}\"", play.Text);
        Assert.Contains($"HighScoreTxt: \"New High Score : {score}\"", play.Text);
        Assert.Contains($"Play Games: score {score} sent to LEADERBOARD_ID_PLACEHOLDER", play.Text);
        Assert.Equal(score, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal(meteors, PlayerPrefs.GetInt("Meteor"));

        // Again reloads the Game scene. The statics Lives and Score must be back at 3 and 0.
        play.Do("click Again", "wait 0.5");
        Assert.Equal("Game", Engine.SceneName);
        Assert.Equal((3, 0), (Player_Controller.Lives, Player_Controller.Score));
    }
}
