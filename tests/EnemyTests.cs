/*
 * Each test spawns the pieces it needs through Pool.instance into a game whose Game_Controller is
 * disabled. It then steps time with Session.Do and checks statics such as Player_Controller.Score
 * and Lives, the shield and the achievement counters. A kill is staged by spawning an enemy and
 * the player's default shot at one point. A hit on the ship is staged by sending an enemy towards
 * it along -z.
 */
using UnityEngine;
using Xunit;

/// <summary>Meteors (Enemy_Meteor), robots (Enemy) and enemy shots (Enemy_Bullet) hitting and being hit.</summary>
public class EnemyTests
{
    static Game_Controller gc => Game_Controller.instance;

    /// <summary>A game with no waves of its own, for the test's enemies only.</summary>
    static Session Game()
    {
        Session play = Play.Game();
        // The controller is disabled only after the session has started, so only the test's own
        // enemies are in play.
        gc.enabled = false;
        return play;
    }

    /// <summary>
    /// Meteor gives the first meteor prefab and Robot gives Robot5SOL. Any other kind gives the
    /// first robot's shot prefab.
    /// </summary>
    static Transform Enemy(string kind) =>
        kind == "Meteor" ? gc.Meteorlar[0] : kind == "Robot" ? gc.Robot5SOL : gc.Robot1SOL.GetComponent<Weapon_Controller>().shot;

    static void Shoot(Transform enemy, Vector3 at)
    {
        // The enemy and the player's shot share one position, so their spheres already overlap at
        // the next physics step.
        Pool.instance.Spawn(enemy, at, Quaternion.identity);
        Pool.instance.Spawn(Player_Weapon.instance.DefaultFire_Pref, at, Quaternion.identity);
    }

    [Theory]
    [InlineData("Meteor")]
    [InlineData("Robot")]
    public void AShotKillScores100AndCountsForTheStrikeTheLevelAndTheAchievements(string kind)
    {
        var play = Game();
        Shoot(Enemy(kind), new Vector3(3, 1.7f, 5));
        play.Do("wait 0.02");
        Assert.Equal(100, Player_Controller.Score);
        Assert.Equal(1, SpecialStroke.sayac);
        Assert.Equal(2, gc.SSayac);
        TriflesAchievements a = TriflesAchievements.instance;
        // All four counters are joined into one string, so a failure shows them together. The
        // killed kind's kill count rises to 1 and its live count falls to -1, while the other
        // kind's counts stay 0.
        Assert.Equal(kind == "Meteor" ? "1 0 -1 0" : "0 1 0 -1", $"{a.MeteorSayisi} {a.RobotSayisi} {gc.MevcutMeteor} {gc.Robot5SolMev}");
        Assert.Null(GameObject.FindGameObjectWithTag("Bullet"));
        Assert.Null(GameObject.FindGameObjectWithTag(kind == "Meteor" ? "Enemy" : "Robot5SOL"));
    }

    [Theory]
    [InlineData("Meteor")]
    [InlineData("Robot")]
    [InlineData("Shot")]
    public void HitsCostALifeOrAShieldLifeButNotInTheTutorialAndTheLastLifeEndsTheGame(string kind)
    {
        var play = Game();
        // Each hit spawns the enemy at z -2, facing back, and moves it at 10 units a second along
        // -z. In 0.4 s it covers 4 units, from z -2 to -6. The tutorial flag is set only for that
        // hit and then cleared.
        void Hit(bool tutorial)
        {
            HowToDurum.instance.isHowToPlay = tutorial;
            Transform enemy = Pool.instance.Spawn(Enemy(kind), new Vector3(0, 1.7f, -2), Quaternion.Euler(0, 180, 0));
            enemy.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -10);
            play.Do("wait 0.4");
            HowToDurum.instance.isHowToPlay = false;
        }
        Hit(false);
        Assert.Equal(2, Player_Controller.Lives);
        Assert.Contains("sound Hasar_Gorme", play.Text);
        Hit(true);
        Assert.Equal(2, Player_Controller.Lives);
        // With the shield on, hits must come off Shield.instance.Lives, which drops to 2, and the
        // ship keeps its 2 lives.
        play.Do("click Shield");
        Hit(false);
        Assert.Equal(2f, Shield.instance.Lives);
        Hit(true);
        Assert.Equal(2f, Shield.instance.Lives);
        Assert.Equal(2, Player_Controller.Lives);

        // After the shield is emptied, one short step passes before the ship is put on its last
        // life. The next hit must then take that life, open the ad offer and use up one ad.
        Shield.instance.Lives = 0;
        play.Do("wait 0.02");
        Player_Controller.Lives = 1;
        int ads = Death.instance.ReklamHak;
        Hit(false);
        Assert.Equal(0, Player_Controller.Lives);
        Assert.True(Death.instance.ReklamGecis);
        Assert.Equal(ads - 1, Death.instance.ReklamHak);
    }

    [Fact]
    public void MeteorsDropBoxesOnlyWhenShotAtZ10OrLower()
    {
        var play = Game();
        // Drops kills 100 meteors at the given z, each in its own 0.04 s step. It counts the
        // BoxSpawn_S sounds printed since it began by splitting the log on that name, so n sounds
        // give n + 1 pieces. The kill count check shows that every shot hit.
        int Drops(float z)
        {
            int from = play.Text.Length, kills = TriflesAchievements.instance.MeteorSayisi;
            for (int i = 0; i < 100; i++)
            {
                Shoot(gc.Meteorlar[0], new Vector3(0, 1.7f, z));
                play.Do("wait 0.04");
            }
            Assert.Equal(kills + 100, TriflesAchievements.instance.MeteorSayisi);
            return play.Since(from).Split("sound BoxSpawn_S").Length - 1;
        }
        Assert.Equal(0, Drops(10.1f));
        // At z 10 a drop happens by chance, so a loose range of 1 to 20 boxes per 100 kills is
        // expected. Just past 10, none may drop.
        Assert.InRange(Drops(10), 1, 20);
    }

    [Fact]
    public void Robot5FiresItsNormalShotWhileThePlayerIsOutOfSight()
    {
        var play = Game();
        WeaponFieldOfView view = gc.Robot5SOL.GetComponent<WeaponFieldOfView>();
        // The normal shot is replaced by a renamed copy of the reversed shot, so a fired normal
        // shot shows up as Normal Shot(Clone).
        view.shotNormal = Object.Instantiate(view.shotTers);
        view.shotNormal.gameObject.name = "Normal Shot";
        Pool.instance.Spawn(gc.Robot5SOL, GameObject.Find("WayGiris SOL").transform.position, Quaternion.identity);
        play.Do("wait 0.2");
        Assert.NotNull(GameObject.Find("Normal Shot(Clone)"));
    }

    [Fact]
    public void TheFramesHitsComeBeforeItsGameOverAndNoneWhileTheGameIsFrozen()
    {
        var play = Game();
        Shoot(gc.Meteorlar[0], new Vector3(3, 1.7f, 5));
        (Death.instance.ReklamGecis, Death.instance.ReklamHak) = (true, -1);
        play.Do("wait 0.02");
        Assert.Equal("Your Score : 100", Language.instance.YourScoreTxt.text);
        Assert.Equal(0, Time.timeScale);
        // Time is now frozen, so this robot kill must not add to the score, which stays at 100.
        Shoot(Enemy("Robot"), new Vector3(-3, 1.7f, 5));
        play.Do("wait 1");
        Assert.Equal(100, Player_Controller.Score);
    }
}
