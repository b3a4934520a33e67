using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Game over: ReklamGecis is set on the last life, ReklamHak holds the ads left in this game. While
/// ReklamHak is 0 or more an ad for one more life is offered, else the game-over panel shows.
/// </summary>
public class Death : MonoBehaviour
{
    public static Death instance;
    public bool ReklamGecis;
    public int ReklamHak;

    public GameObject VideoPanel;   // +1 can reklam paneli.
    public GameObject DeathPanel;   // istatistik ve skor paneli.

    bool oncekiGecis;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // Lives and Score are static, so every game starts them here.
        Player_Controller.Lives = 3;
        Player_Controller.Score = 0;
        Pause.disable = false;
    }

    void Update()
    {
        if (ReklamGecis && !oncekiGecis)
        {
            Time.timeScale = 0; // oyunu duruyoruz.
            Pause.disable = true;

            if (ReklamHak >= 0)
            {
                VideoPanel.SetActive(true);
                Language.instance.VideoLanguage();
            }
            else
            {
                Cancel();
            }
        }

        oncekiGecis = ReklamGecis;
    }

    public void VideoLives()    // +1 Can Butonu
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = ReklamSonuc });
        }
        else
        {
            Language.instance.NegatifAds();
        }
    }

    void ReklamSonuc(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            Player_Controller.Lives = 1;
            ReklamGecis = oncekiGecis = false;
            VideoPanel.SetActive(false);
            Pause.disable = false;
            Time.timeScale = 1; // oyuna devam.
        }
        else
        {
            Language.instance.NegatifAds();
        }
    }

    public void Cancel()    // Reddet Butonu
    {
        int Skor = Player_Controller.Score;
        TriflesAchievements t = TriflesAchievements.instance;

        VideoPanel.SetActive(false);
        DeathPanel.SetActive(true);
        Language.instance.DeathLanguage();
        Language.instance.YourScoreTxt.text = Language.instance.YourScore + " " + Skor;

        if (Skor > PlayerPrefs.GetInt("HighScore"))
        {
            PlayerPrefs.SetInt("HighScore", Skor);
            Language.instance.HighScoreTxt.text = Language.instance.newHighScore + " " + Skor;
        }
        else
        {
            Language.instance.HighScoreTxt.text = Language.instance.HighScore + " " + PlayerPrefs.GetInt("HighScore");
        }

        PlayerPrefs.SetInt("Meteor", t.AMeteor + t.MeteorSayisi);
        PlayerPrefs.SetInt("Robot", t.ARobot + t.RobotSayisi);
        PlayerPrefs.SetInt("Boss", t.ABoss + t.BossSayisi);
        PlayerPrefs.SetInt("GoodBox", t.AGoodBox + t.GoodBoxSayisi);
        PlayerPrefs.SetInt("BadBox", t.ABadBox + t.BadBoxSayisi);

        if (Social.localUser.authenticated)
        {
            Social.ReportScore(Skor, "LEADERBOARD_ID_PLACEHOLDER", (bool success) =>
            {
            });
        }
    }

    public void Again()     // Tekrar Oyna Butonu
    {
        Time.timeScale = 1;
        LoadingScene.instance.GoSceneDeath("Game");
    }

    public void Menu()      // Menü Butonu
    {
        Time.timeScale = 1;
        LoadingScene.instance.GoSceneDeath("Menu");
    }
}
