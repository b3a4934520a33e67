using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Starts the host's scenes from the statics a new game has, and steers the ship as a player would.</summary>
static class Play
{
    static void Fresh()
    {
        SpecialStroke.sayac = 0; // static, and no game start resets it
    }

    public static Session Menu()
    {
        Fresh();
        var play = new Session("Menu");
        HowToDurum.instance.isGLogin = false;
        PlayerPrefs.SetString("Language", "English");
        return play.Do("wait 0.02");
    }

    public static Session Game(bool tutorial = false, string prefs = null)
    {
        Fresh();
        var play = new Session("Game", 1, prefs ?? Prefs("Language\ts\tEnglish"));
        HowToDurum.instance.isHowToPlay = tutorial;
        return play.Do("wait 0.02");
    }

    public static string Prefs(string lines)
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, lines + "\n");
        return file;
    }

    /// <summary>Runs the test with the system's language (LANG) set so.</summary>
    public static void Lang(string lang, Action test)
    {
        string was = Environment.GetEnvironmentVariable("LANG");
        Environment.SetEnvironmentVariable("LANG", lang);
        try { test(); }
        finally { Environment.SetEnvironmentVariable("LANG", was); }
    }

    /// <summary>The meteors and robots of each kind still to come in the wave.</summary>
    public static string Counts()
    {
        Game_Controller gc = Game_Controller.instance;
        return string.Join(" ", gc.Meteor_Adedi, gc.Robot1SolAdet, gc.Robot1SagAdet, gc.Robot2SolAdet, gc.Robot2SagAdet,
            gc.Robot9GoDownAdet, gc.Robot9TurnTopAdet, gc.Robot5SolAdet, gc.Robot5SagAdet);
    }

    public static string Since(this Session play, int from) => play.Text.Substring(from);

    /// <summary>Keeps the ship at z -5 under the nearest enemy ahead whose name begins so, till done (2 minutes at most).</summary>
    public static void Hunt(this Session play, string name, Func<bool> done)
    {
        Transform ship = Player_Controller.instance.transform;
        for (int i = 0; i < 1200 && !done(); i++)
        {
            GameObject e = Engine.ActiveObjects.Where(g => g.name.StartsWith(name) && g.tag != "Untagged" && g.transform.position.z > -4)
                .OrderBy(g => g.transform.position.z).FirstOrDefault();
            if (e != null) ship.position = new Vector3(e.transform.position.x, 0, -5);
            Player_Controller.Lives = 3; // for kills, not for the game over
            play.Do("wait 0.1");
        }
        Assert.True(done());
    }
}
