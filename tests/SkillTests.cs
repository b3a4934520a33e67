using UnityEngine;
using Xunit;

/// <summary>The shield and the special strike.</summary>
public class SkillTests
{
    static string State()
    {
        Shield s = Shield.instance;
        return $"{s.SureText.text} {s.imgBtn.texture.name} {s.Kalkanbirinci.texture.name} {s.Kalkan.activeSelf}";
    }

    [Fact]
    public void TheShieldGoesReadyActivePassiveAndReadyAfterItsCooldownTwiceAGame()
    {
        Shield.ShieldHave = 0;
        var play = Play.Game();
        Shield s = Shield.instance;
        Assert.Equal("x2 Ready_img yesil1 False", State());
        Death.instance.ReklamGecis = true;
        play.Do("click Shield");
        Assert.Equal(2, Shield.ShieldHave);
        Death.instance.ReklamGecis = false;
        play.Do("click Shield", "wait 0.02", "click Shield");
        Assert.Equal(" Active_img mavi1 True", State());
        Assert.Equal(1, Shield.ShieldHave);
        s.Lives = 0;
        play.Do("wait 4.9", "click Shield");
        Assert.Equal("0 Passive_img gri1 False", State());
        Assert.Equal(3f, s.Lives);
        play.Do("wait 0.2");
        Assert.Equal("x1 Ready_img yesil1 False", State());
        play.Do("click Shield");
        s.Lives = 0;
        play.Do("wait 5.2", "click Shield");
        Assert.Equal("x0 Passive_img gri1 False", State());
    }

    [Fact]
    public void ASkillBoxLocksTheShieldRedUntilItsPassive()
    {
        var play = Play.Game().Do("click Shield");
        Shield s = Shield.instance;
        s.SkillBoxActive();
        play.Do("wait 0.1", "click Shield");
        Assert.Equal(" NoShield_img kirmizi1 False", State());
        Assert.Equal(1, Shield.ShieldHave);
        s.SkillBoxPassive();
        Assert.Equal(" Passive_img gri1 False", State());
        play.Do("wait 5.1");
        Assert.Equal("x1 Ready_img yesil1 False", State());
    }

    [Fact]
    public void TheChargeShowsItsBandsIsReadyFrom35AndAPressBeforeShowsNotReadyFor3Seconds()
    {
        var play = Play.Game().Do("click Special", "wait 2.9");
        SpecialStroke sp = SpecialStroke.instance;
        Assert.True(sp.SpecialTxt.enabled);
        play.Do("wait 0.2");
        Assert.False(sp.SpecialTxt.enabled);
        foreach ((int n, string shown) in new[] { (9, "Sv1 mavi1 False"), (10, "Sv2 mavi1 False"), (19, "Sv2 mavi1 False"),
            (20, "Sv3 mavi1 False"), (29, "Sv3 mavi1 False"), (34, "Sv3 mavi1 False"), (35, "Sv3 yesil1 True") })
        {
            SpecialStroke.sayac = n;
            Engine.Frame();
            Assert.Equal(shown, $"{sp.SpecialRaw.texture.name} {sp.Strokebirinci.texture.name} {SpecialStroke.Specialefekt}");
        }
        Assert.True(sp.ReadySpecialRaw.enabled);
        Assert.False(sp.SpecialRaw.enabled);
    }

    [Fact]
    public void TheStrikeResetsTheChargeClearsTheScreenAndHoldsTheWavesFor4Seconds()
    {
        var play = Play.Game().Do("wait 6");
        Assert.NotNull(GameObject.FindGameObjectWithTag("Enemy"));
        SpecialStroke.sayac = 35;
        play.Do("wait 0.02");
        Death.instance.ReklamGecis = true;
        play.Do("click Special");
        Assert.Equal(35, SpecialStroke.sayac);
        Death.instance.ReklamGecis = false;
        play.Do("click Special", "wait 0.02");
        Assert.Equal(0, SpecialStroke.sayac);
        Assert.Contains("sound SpecialStroke_S", play.Text);
        Assert.NotNull(GameObject.Find("BigBang(Clone)"));
        Assert.DoesNotContain(Engine.ActiveObjects, g => g.name == "Meteor(Clone)" || g.tag.StartsWith("Robot"));
        Game_Controller gc = Game_Controller.instance;
        gc.Robot1SolAdet = gc.Robot1SagAdet = gc.Robot2SolAdet = gc.Robot2SagAdet = gc.Robot9GoDownAdet = gc.Robot9TurnTopAdet =
            gc.Robot5SolAdet = gc.Robot5SagAdet = gc.Meteor_Adedi = 9;
        play.Do("wait 3.9");
        Assert.Equal("9 9 9 9 9 9 9 9 9", Play.Counts());
        Assert.True(gc.SkillDurum);
        play.Do("wait 0.2");
        Assert.False(gc.SkillDurum);
        play.Do("wait 2");
        Assert.NotEqual("9 9 9 9 9 9 9 9 9", Play.Counts());
    }
}
