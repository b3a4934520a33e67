/*
 * Picks a UI language and fills the game scene's labels with matching text. Start takes the saved
 * "Language" preference, or on first run the device's system language name, which it then saves.
 * SetLanguage fills every string field from one branch and writes the settings, pause and
 * game-over labels at once. Update rewrites the score label each frame. DeathLanguage,
 * VideoLanguage and NegatifAds write the statistics and ad panel labels when called, reading the
 * string fields SetLanguage filled, so they depend on Start having run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class Language : MonoBehaviour {
    /// <summary>
    /// Set in Awake, so other scripts can reach it from their own Start; a second instance in a
    /// scene replaces the first.
    /// </summary>
    public static Language instance;


    /// <summary>
    /// Holds a system language name such as "Turkish" or "English"; SetLanguage compares it with
    /// exact, case-sensitive string equality.
    /// </summary>
    public string dil;
    public string DefaultSettings;
    public string MusicVolume;
    public string SoundFX;
    public string Sensitive;
    public string NotReady;
    public string Score;

    public string YourScore;

    public string HighScore;

    public string newHighScore;

    public string GameOverMenu;

    public string PauseMenu;

    public string Boss;

    public string Meteor;

    public string Robot;

    public string Statistics;


    public string BossMetin;


    public Text DefaultSettingsTxt;
    public Text MusicVolumeTxt;
    public Text SoundFXTxt;
    public Text SensitiveTxt;
    public Text NotReadyTxt;
    public Text ScoreTxt;
    public Text YourScoreTxt;
    public Text HighScoreTxt;
    public Text GameOverMenuTxt;
    public Text PauseMenuTxt;
    public Text BossTxt;
    public Text MeteorTxt;
    public Text RobotTxt;
    public Text StatisticsTxt;
    public Text infoVideoTxt;
    public Text ReklamHakTxt;
    public Text VideoLivesBtn;
    public Text VideoCancelBtn;


    public string infoVideo;


    public string ReklamHak;


    public string VideoLives;


    public string VideoCancel;



    /// <summary>
    /// Message NegatifAds shows in place of infoVideo.
    /// </summary>
    public string AdsSonucN;



    void Awake()
    {
        instance = this;
    }
    // Use this for initialization
    void Start()
    {
        // GetString returns an empty string for a missing key, so empty here means nothing is
        // stored yet. The system language is then saved, so later runs and the menu's language
        // picker read the same value.
        if (PlayerPrefs.GetString("Language") != string.Empty)
        {
            dil = PlayerPrefs.GetString("Language");
        }
        else
        {
            dil = Application.systemLanguage.ToString();
            PlayerPrefs.SetString("Language", dil);
        }


         SetLanguage();

    }

    // Update is called once per frame
    void Update()
    {
        // While the how-to-play tutorial is active, the score label is blanked. Otherwise it is
        // rebuilt every frame from the static Player_Controller.Score, so "Score :" and 42 give "
        // Score : 42".
        if (HowToDurum.instance.isHowToPlay)
        {

            ScoreTxt.text = string.Empty;
        }
        else
        {
            ScoreTxt.text = " " + Score + " " + Player_Controller.Score;
        }
    }


    void SetLanguage()
    {

        // Turkish gets its own strings. The French, German and Japanese branches assign the same
        // English text as the final branch, which also covers any other language name.
        if (dil == "Turkish")
        {
            NotReady = "Hazır Değil";
            Score = "Skor :";
            YourScore = "Senin Skorun :";
            HighScore = "Yüksek Skor :";
            newHighScore = "Yeni Yüksek Skor :";
            GameOverMenu = "KAYBETTİN!";
            PauseMenu = " MOLA";
            Boss = "Boss :";
            Meteor = "Meteor :";
            Robot = "Robot :";
            Statistics = "İSTATİSTİKLER";
            DefaultSettings = "Varsayılan Ayarlar";
            MusicVolume = "  Müzik Sesi";
            SoundFX = " Ses Efektleri";
            Sensitive = " Karakter Hızı";
            BossMetin = "Boss : Çok Yakında.";

            infoVideo = "Reklam izleyerek +1 Can Kazanın!";
            ReklamHak = "Kalan Hak :";
            VideoLives = "+1 Can";
            VideoCancel = "Reddet";

            AdsSonucN = "Reklam başlatılamadı.İnternet bağlantınızı kontrol ediniz!";
        }
        else if (dil == "French")
        {
            NotReady = "Not Ready";
            Score = "Score :";
            YourScore = "Your Score :";
            HighScore = "High Score :";
            newHighScore = "New High Score :";
            GameOverMenu = "GAME OVER";
            PauseMenu = " PAUSE";
            Boss = "Boss :";
            Meteor = "Meteor :";
            Robot = "Robot :";
            Statistics = "STATİSTİCS";
            DefaultSettings = "Default Settings";
            MusicVolume = "  Music Volume";
            SoundFX = " Sound Fx";
            Sensitive = " Player Speed";
            BossMetin = "Boss : Coming Soon";

            infoVideo = "Get one more life via watching ad!";
            ReklamHak = "Left :";
            VideoLives = "+1 Life";
            VideoCancel = "Cancel";

            AdsSonucN = "Ads not started.Check your internet connection!";
        }
        else if (dil == "German")
        {
            NotReady = "Not Ready";
            Score = "Score :";
            YourScore = "Your Score :";
            HighScore = "High Score :";
            newHighScore = "New High Score :";
            GameOverMenu = "GAME OVER";
            PauseMenu = " PAUSE";
            Boss = "Boss :";
            Meteor = "Meteor :";
            Robot = "Robot :";
            Statistics = "STATİSTİCS";
            DefaultSettings = "Default Settings";
            MusicVolume = "  Music Volume";
            SoundFX = " Sound Fx";
            Sensitive = " Player Speed";
            BossMetin = "Boss : Coming Soon";

            infoVideo = "Get one more life via watching ad!";
            ReklamHak = "Left :";
            VideoLives = "+1 Life";
            VideoCancel = "Cancel";

            AdsSonucN = "Ads not started.Check your internet connection!";
        }
        else if (dil == "Japanese")
        {
            NotReady = "Not Ready";
            Score = "Score :";
            YourScore = "Your Score :";
            HighScore = "High Score :";
            newHighScore = "New High Score :";
            GameOverMenu = "GAME OVER";
            PauseMenu = " PAUSE";
            Boss = "Boss :";
            Meteor = "Meteor :";
            Robot = "Robot :";
            Statistics = "STATİSTİCS";
            DefaultSettings = "Default Settings";
            MusicVolume = "  Music Volume";
            SoundFX = " Sound Fx";
            Sensitive = " Player Speed";
            BossMetin = "Boss : Coming Soon";

            infoVideo = "Get one more life via watching ad!";
            ReklamHak = "Left :";
            VideoLives = "+1 Life";
            VideoCancel = "Cancel";

            AdsSonucN = "Ads not started.Check your internet connection!";
        }
        else
        {
            NotReady = "Not Ready";
            Score = "Score :";
            YourScore = "Your Score :";
            HighScore = "High Score :";
            newHighScore = "New High Score :";
            GameOverMenu = "GAME OVER";
            PauseMenu = " PAUSE";
            Boss = "Boss :";
            Meteor = "Meteor :";
            Robot = "Robot :";
            Statistics = "STATİSTİCS";
            DefaultSettings = "Default Settings";
            MusicVolume = "  Music Volume";
            SoundFX = " Sound Fx";
            Sensitive = " Player Speed";
            BossMetin = "Boss : Coming Soon";

            infoVideo = "Get one more life via watching ad!";
            ReklamHak = "Left :";
            VideoLives = "+1 Life";
            VideoCancel = "Cancel";

            AdsSonucN = "Ads not started.Check your internet connection!";
        }



            // Only the settings, pause, not-ready and game-over labels are written here. The
            // statistics and ad panel labels are left to DeathLanguage and VideoLanguage, which
            // also append live counts.
            NotReadyTxt.text = NotReady;
            GameOverMenuTxt.text = GameOverMenu;
            PauseMenuTxt.text = PauseMenu;
            DefaultSettingsTxt.text = DefaultSettings;
            MusicVolumeTxt.text = MusicVolume;
            SoundFXTxt.text = SoundFX;
            SensitiveTxt.text = Sensitive;
	
	}
	
	/// <summary>
	/// Fills the statistics panel and appends the counts held by TriflesAchievements, so "Meteor :"
	/// and 5 give "Meteor : 5". The boss line shows the fixed BossMetin text instead of a count.
	/// </summary>
	public void DeathLanguage(){



            StatisticsTxt.text = Statistics;
            BossTxt.text = BossMetin;
            MeteorTxt.text = Meteor +" "+ TriflesAchievements.instance.MeteorSayisi;
            RobotTxt.text = Robot + " " + TriflesAchievements.instance.RobotSayisi;

	
	}

    /// <summary>
    /// Fills the ad offer panel. The remaining count comes from Death.instance.ReklamHak and is
    /// appended after a space, so "Left :" and 2 show "Left : 2".
    /// </summary>
    public void VideoLanguage()
    {
        infoVideoTxt.text = infoVideo;
        ReklamHakTxt.text = ReklamHak + " " + Death.instance.ReklamHak;
        VideoLivesBtn.text = VideoLives;
        VideoCancelBtn.text = VideoCancel;

    }


    /// <summary>
    /// Overwrites only the info text with the failure message and leaves the button labels
    /// untouched.
    /// </summary>
    public void NegatifAds()
    {
        infoVideoTxt.text = AdsSonucN;
    }
}
