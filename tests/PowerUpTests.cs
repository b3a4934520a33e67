using System.Linq;
using UnityEngine;
using Xunit;

public class PowerUpTests
{
    /// <summary>Drops the host's power-up of that tag onto the ship, as a shot box or a meteor would.</summary>
    static void Take(Session game, string tag)
    {
        Enemy_Meteor meteor = Game_Controller.instance.Meteorlar[0].GetComponent<Enemy_Meteor>();
        Transform prefab = meteor.BadBox.Concat(meteor.GoodBox[0].GetComponent<GoodBox_Spawn>().GoodFeatures).First(t => t.tag == tag);
        Pool.instance.Spawn(prefab, Player_Weapon.instance.transform.position, Quaternion.identity);
        game.Do("wait 0.1");
        Assert.Null(GameObject.FindGameObjectWithTag(tag));
    }

    [Fact]
    public void HealAndShieldApplyAtOnceWithTheGoodVoice()
    {
        var game = new Session("Game").Do("wait 1");
        Player_Controller.Lives = 2;
        Take(game, "BoxHeal");
        Take(game, "BoxHeal");
        Assert.Equal(3, Player_Controller.Lives);
        Take(game, "BoxShield");
        Assert.Equal(3, Shield.ShieldHave);
        Assert.Contains("sound Good_FeaturesEN", game.Text);
    }

    [Fact]
    public void TripleShotsLastTheDurationThenShotsAreNormalAgain()
    {
        var game = new Session("Game").Do("wait 1");
        Player_Controller.Lives = 100; // outlives the duration
        Take(game, "BoxTriple");
        int printed = game.Text.Length;
        game.Do("stick 0 0.05", "wait 1");
        Assert.Contains("sound TripleFire_S", game.Text.Substring(printed));
        Assert.DoesNotContain("sound DefaultFire_S", game.Text.Substring(printed));

        game.Do("wait " + BoxSettings.instance.Duration);
        printed = game.Text.Length;
        game.Do("wait 1");
        Assert.Contains("sound DefaultFire_S", game.Text.Substring(printed));
        Assert.DoesNotContain("sound TripleFire_S", game.Text.Substring(printed));
    }

    [Fact]
    public void BadOneIsHeardCountedAndStopsTheWrap()
    {
        var game = new Session("Game").Do("wait 1");
        Take(game, "BoxNoTeleport");
        Assert.Contains("sound Bad_FeaturesEN", game.Text);
        Assert.Equal(1, TriflesAchievements.instance.BadBoxSayisi);
        game.Do("stick 1 0", "wait 2");
        Assert.True(Player_Weapon.instance.transform.position.x > 7);
    }

    [Fact]
    public void TakingAPowerUpInMission5MovesTheTutorialToMission6()
    {
        var tutorial = new Session("Menu").Do("click HowToPlay", "wait 1");
        HowToPlay.instance.WaveKontrol(5);
        Take(tutorial, "BoxSpeed");
        Assert.Equal(6, HowToPlay.instance.Wave);
        Assert.Contains("WaveText: \"Mission 6:", tutorial.Text);
    }
}
