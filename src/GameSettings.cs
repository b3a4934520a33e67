/*
 * Runs the main menu. When no levels are stored, Start seeds default volume, FX and sensitivity
 * into PlayerPrefs; it then plays each menu item's entry animation, activates PlayGamesPlatform
 * and may sign in, and loads the three settings sliders found by object name. Options and Resume
 * slide the options panel in and out while swapping the menu animations, and Resume writes the
 * slider values back to PlayerPrefs. Play and HowToPlay set HowToDurum flags before LoadingScene
 * opens the Game scene. The achievement and leaderboard buttons sign in first when needed.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.UI;

public class GameSettings : MonoBehaviour {

    public const float DefaultVolumeLevel = 0.5f;
    public const float DefaultFXLevel = 0.7f;
    public const float DefaultSensitive = 0.7f;
    public static GameSettings instance = null;
    public static bool isOptions;
    public GameObject OptionsPanel;
    Animator anim;
    Animator MenuAnim;
    string Leaderboard = "LEADERBOARD_ID_PLACEHOLDER";

    [Header("Menu Animasyonları")]
    public GameObject[] MenuItems;
    public AudioSource ClickAudioSrc;
    Slider volumeSlider;
    Slider SoundfxSlider;
    Slider sensitiveSlider;
    public float normalizedValue;
    float SesDegeri;
    float FxDegeri;
    float KarakterDegeri;

	void Awake ()
    {
        instance = this;
    }


    void Start()
    {
        // Resets timeScale to 1 whenever this menu starts, whatever value an earlier scene left.
        Time.timeScale = 1;
        SesDegeri = PlayerPrefs.GetFloat("VolumeLevel");
        FxDegeri = PlayerPrefs.GetFloat("FxLevel");
        KarakterDegeri = PlayerPrefs.GetFloat("SvLevel");

        // PlayerPrefs.GetFloat returns 0 for a missing key, so a first run reads three zeros and
        // writes the defaults; three saved zeros are also replaced by the defaults.
        if (SesDegeri == 0 && KarakterDegeri == 0 && FxDegeri == 0)
        {
            PlayerPrefs.SetFloat("VolumeLevel", DefaultVolumeLevel);
            PlayerPrefs.SetFloat("FxLevel", DefaultFXLevel);
            PlayerPrefs.SetFloat("SvLevel", DefaultSensitive);
        }

        // The click sound follows the saved FX level.
        ClickAudioSrc.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("FxLevel");
        anim = OptionsPanel.GetComponent<Animator>();
        // Stays disabled until Options enables it and plays the slide.
        anim.enabled = false;

        // Element i plays the state MenuIn plus its index, so MenuItems[2] plays MenuIn2 and each
        // animator needs a state named after its position.
        for (int i = 0; i <= MenuItems.Length - 1; i++)
        {
            MenuAnim = MenuItems[i].GetComponent<Animator>();
            MenuAnim.Play("MenuIn"+i);
        }
        
        ////////////////////////////////// ONAY AL ////////////////////////////////////////
        
        PlayGamesPlatform.Activate();

        // Automatic sign-in is tried only when the user is not signed in and isGLogin is false.
        // Play and HowToPlay set isGLogin true, which skips this prompt while it stays set.
        if ((!Social.localUser.authenticated) && (!HowToDurum.instance.isGLogin))
        {
            // The result is not used here.
            Social.localUser.Authenticate((bool success) =>
            {
            });
        }

        ///////////////////////////// ONAY AL ////////////////////////////////////////


        var slider1 = GameObject.Find("Ses Ayarı");

        if (slider1 != null)
        {
            volumeSlider = slider1.GetComponent<Slider>(); // Setup Value

            if (volumeSlider != null)
            {
                // The slider's normalized value (0 to 1 across its range) mirrors the stored
                // level; the other two sliders use the same lookup.
                volumeSlider.normalizedValue = PlayerPrefs.HasKey("VolumeLevel") ? PlayerPrefs.GetFloat("VolumeLevel") : DefaultVolumeLevel;
            }

            else
            {
                Debug.LogError("[" + slider1.name + "] - Slider Bulunamadı."); // Error Report
            }
        }
        
        else
        {
            Debug.LogError("Ses Ayarı Gameobject Bulunamadı."); // Error Report
        }

        var slider2 = GameObject.Find("SoundFX Ayarı");

        if (slider2 != null)
        {
            SoundfxSlider = slider2.GetComponent<Slider>(); // Setup Value

            if (SoundfxSlider != null)
            {
                SoundfxSlider.normalizedValue = PlayerPrefs.HasKey("FxLevel") ? PlayerPrefs.GetFloat("FxLevel") : DefaultFXLevel;
            }

            else
            {
                Debug.LogError("[" + slider2.name + "] - Slider Bulunamadı."); // Error Report
            }
        }

        else
        {
            Debug.LogError("SoundFX Ayarı Gameobject Bulunamadı."); // Error Report
        }

        var slider3 = GameObject.Find("Joystick Ayarı");

        if (slider3 != null)
        {
            sensitiveSlider = slider3.GetComponent<Slider>(); // Setup Value

            if (sensitiveSlider != null)
            {
                sensitiveSlider.normalizedValue = PlayerPrefs.HasKey("SvLevel") ? PlayerPrefs.GetFloat("SvLevel") : DefaultSensitive;
            }

            else
            {
                Debug.LogError("[" + slider3.name + "] - Slider Bulunamadı."); // Error Report
            }
        }

        else
        {
            Debug.LogError("Joystick Ayarı Gameobject Bulunamadı."); // Error Report
        }
        
    }

    public void Options() // Ayarlar Butonu
    {
        isOptions = true;

        if (isOptions)
        {
            anim.enabled = true;
            anim.Play("OptionsMenuSlide");

            for (int i = 0; i <= MenuItems.Length - 1; i++)
            {
                MenuAnim = MenuItems[i].GetComponent<Animator>();
                MenuAnim.Play("MenuOut"+i);
            }
        }

        ClickAudioSrc.GetComponent<AudioSource>().Play(); // SES
    }

    /// <summary>
    /// Commits the three slider positions to PlayerPrefs and applies the FX level to the click
    /// sound at once.
    /// </summary>
    public void Resume() // Ayarları Kaydet
    {
        ClickAudioSrc.GetComponent<AudioSource>().volume = SoundfxSlider.normalizedValue;
        PlayerPrefs.SetFloat("VolumeLevel", volumeSlider.normalizedValue);
        PlayerPrefs.SetFloat("FxLevel", SoundfxSlider.normalizedValue);
        PlayerPrefs.SetFloat("SvLevel", sensitiveSlider.normalizedValue);
        isOptions = false;
        // Slides the options panel out and replays each menu item's MenuIn animation.
        anim.Play("OptionsMenuSlideOut");

        for (int i = 0; i <= MenuItems.Length - 1; i++)
        {
            MenuAnim = MenuItems[i].GetComponent<Animator>();
            MenuAnim.Play("MenuIn"+i);
        }

        ClickAudioSrc.GetComponent<AudioSource>().Play(); // SES
    }

    public void HowToPlay() // Nasıl Oynanır Butonu
    {
        // HowToDurum carries the tutorial choice into the Game scene, where the enemy scripts read
        // isHowToPlay.
        HowToDurum.instance.isHowToPlay = true;
        HowToDurum.instance.isGLogin = true;
        LoadingScene.instance.GoScene("Game");
        ClickAudioSrc.GetComponent<AudioSource>().Play(); // SES
    }

    public void Play() // Oyna Butonu
    {
        HowToDurum.instance.isHowToPlay = false;
        HowToDurum.instance.isGLogin = true;
        LoadingScene.instance.GoScene("Game");
        ClickAudioSrc.GetComponent<AudioSource>().Play(); // SES
    }

    public void ClearData() // Temizle Butonu
    {
        // Only moves the sliders back to their defaults; nothing is saved until Resume runs.
        volumeSlider.normalizedValue = DefaultVolumeLevel;
        SoundfxSlider.normalizedValue = DefaultFXLevel;
        sensitiveSlider.normalizedValue = DefaultSensitive;
        ClickAudioSrc.GetComponent<AudioSource>().Play(); // SES
    }

    ////////////////////////// GOOGLE PLAY KISIMLAR //////////////////////////
    public void ShowAchievements() // Başarımlar Butonu
    {
        // If the user is not signed in, it signs in first and opens the UI only on success; a
        // failed sign-in shows nothing.
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    Social.ShowAchievementsUI();
                }
            });
        }

        else
        {
            Social.ShowAchievementsUI();
        }

        ClickAudioSrc.GetComponent<AudioSource>().Play(); // SES
    }

    /// <summary>
    /// Opens the board named by Leaderboard, using the same sign-in-first pattern.
    /// </summary>
    public void ShowLeaderBoard() // Skor Tablosu Butonu
    {
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    PlayGamesPlatform.Instance.ShowLeaderboardUI(Leaderboard);
                }
            });
        }

        else
        {
            PlayGamesPlatform.Instance.ShowLeaderboardUI(Leaderboard);
        }
        ClickAudioSrc.GetComponent<AudioSource>().Play(); // SES
    }
    ///////////////////////////////////////////////////////////////////
    
    public void Click() // Sadece Ses Koymak İçin 
    {
        ClickAudioSrc.GetComponent<AudioSource>().Play(); // SES
    }
}
