using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void SplashOpensMenuPlayOpensGameWhereTheStickFliesAndShootsMeteorsForPoints()
    {
        var play = new Session("Splash", 2).Do("wait 3.1");
        Assert.Contains("shown Eyelid", play.Text);
        Assert.Equal("Menu", Engine.SceneName);

        play.Do("click Play", "wait 0.2");
        Assert.Contains("PercentTxt: \"50%\"", play.Text);
        Assert.Equal("Game", Engine.SceneName);

        play.Do("wait 3");
        Assert.NotNull(GameObject.FindGameObjectWithTag("Enemy"));
        Vector3 start = GameObject.FindGameObjectWithTag("Player").transform.position;
        play.Do("stick 0 1", "wait 1");
        Assert.True(GameObject.FindGameObjectWithTag("Player").transform.position.z > start.z + 5);
        Assert.NotNull(GameObject.FindGameObjectWithTag("Bullet"));
        play.Do("stick 0 0.05");
        for (int i = 0; i < 300; i++)
        {
            int before = Player_Controller.Score, printed = play.Text.Length;
            play.Do("wait 0.1");
            if (!play.Text.Substring(printed).Contains("sound MeteorExplosion")) continue;
            Assert.Equal(before + 100, Player_Controller.Score);
            return;
        }
        Assert.Fail("no meteor was shot");
    }

    [Fact]
    public void TheFirstCommandComesAfterTheScenesStartAndAWrongNumberEndsNothing()
    {
        var play = new Session("Menu").Do("click Options", "wait", "wait abc", "stick 1");
        Assert.Contains("animation Options Panel: OptionsMenuSlide", play.Text);
        Assert.Equal(3, play.Text.Split("a number is missing or not a number; commands:").Length - 1);
    }
}
