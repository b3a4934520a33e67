using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Runs the pause panel, the time scale and the three saved settings sliders.
/// </summary>
public class Pause : MonoBehaviour
{
    /// <summary>
    /// Static. While true, Update keeps the pause image invisible.
    /// </summary>
    public static bool disable;

    // Pause menüsü fonksiyonları.
    public static bool isPaused;
    public const float DefaultVolumeLevel = 0.5f;
    public const float DefaultFXLevel = 0.7f;
    public const float DefaultSensitive = 0.7f;
    public CanvasGroup PauseResmi;
    
    public GameObject pauseMenuPanel;   // karatma paneli.
    private Animator anim;  // Pause Menu panelinin animasyon fonksiyonarının bulunduğu Animatör.


    public GameObject joystick;
   
   


    // ses ayarı için Slider tanımlanması.
    private Slider volumeSlider;
    private Slider SoundfxSlider;
    private Slider sensitiveSlider;
    public float normalizedValue;

    public static float PlayerSensitive;

    public static Pause instance = null;  // instance


    public float SesDegeri;   // Kaydedilmiş ses seviyesi değeri.
    public float FxDegeri;    //  Kaydedilmiş Sound Fx seviyesi değeri.
    public float KarakterDegeri;      //Kaydedilmiş Player hızı değeri.

    // Use this for initialization
    private void Start()
    {
        instance = this;



        
        SesDegeri = PlayerPrefs.GetFloat("VolumeLevel");
        FxDegeri = PlayerPrefs.GetFloat("FxLevel");
        KarakterDegeri = PlayerPrefs.GetFloat("SvLevel");
        // All three at zero is treated as the first run and defaults are written. A player who
        // saved all three as 0 gets the defaults back.
        if (SesDegeri == 0f && FxDegeri == 0f && KarakterDegeri == 0f)
        {
            PlayerPrefs.SetFloat("VolumeLevel", DefaultVolumeLevel);
            PlayerPrefs.SetFloat("FxLevel", DefaultFXLevel);
            PlayerPrefs.SetFloat("SvLevel", DefaultSensitive);

        }




        
        joystick.SetActive(true);   // joystick aktif.
        isPaused = false;   // Pause menu aktif değil başlangıçta.
        Time.timeScale = 1; // Oyunun aktif.
        anim = pauseMenuPanel.GetComponent<Animator>(); // anim değişkenine Pause Menu panelinin Animator componenti atanıyor.
        anim.enabled = false;    // Başlangıçta Animator componenti aktif değil.
        // Ses Sliderı tanımlanma ve ses değeri için kaydedilmiş verileri çağırılması.
        GameObject obj1 = GameObject.Find("Ses Ayarı");
        if (obj1 != null)
        {
            volumeSlider = obj1.GetComponent<Slider>();
            if (volumeSlider != null)
            {

                // The first-run block has already written the key, so this reads the stored value.
                // The default is used only when the key is missing.
                volumeSlider.normalizedValue = (PlayerPrefs.HasKey("VolumeLevel")) ? PlayerPrefs.GetFloat("VolumeLevel") : DefaultVolumeLevel;

            }
            else
            {
                Debug.LogError("[" + obj1.name + "] - Slider Bulunamadı.");  // hata mesajı.
            }
        }
        else
            Debug.LogError("Ses Ayarı Gameobject Bulunamadı.");  // hata mesajı.


        // Sound FX Sliderı tanımlanma ve ses değeri için kaydedilmiş verileri çağırılması.
        GameObject obj2 = GameObject.Find("SoundFX Ayarı");
        if (obj2 != null)
        {
            SoundfxSlider = obj2.GetComponent<Slider>();
            if (SoundfxSlider != null)
            {

                SoundfxSlider.normalizedValue = (PlayerPrefs.HasKey("FxLevel")) ? PlayerPrefs.GetFloat("FxLevel") : DefaultFXLevel;

            }
            else
            {
                Debug.LogError("[" + obj2.name + "] - Slider Bulunamadı.");  // hata mesajı.
            }
        }
        else
            Debug.LogError("SoundFX Ayarı Gameobject Bulunamadı.");  // hata mesajı.


        // Karakter hızı Sliderı tanımlanma ve ses değeri için kaydedilmiş verileri çağırılması.
        GameObject obj3 = GameObject.Find("Joystick Ayarı");
        if (obj3 != null)
        {
            sensitiveSlider = obj3.GetComponent<Slider>();
            if (sensitiveSlider != null)
            {

                sensitiveSlider.normalizedValue = (PlayerPrefs.HasKey("SvLevel")) ? PlayerPrefs.GetFloat("SvLevel") : DefaultSensitive;

            }
            else
            {
                Debug.LogError("[" + obj3.name + "] - Slider Bulunamadı.");  // hata mesajı.
            }
        }
        else
            Debug.LogError("Joystick Ayarı Gameobject Bulunamadı.");  // hata mesajı.


    }

    private void Update()
    {
        // Read from prefs every frame. A slider change only reaches the player's speed after
        // SliderKaydet saves it.
        PlayerSensitive = PlayerPrefs.GetFloat("SvLevel");

        if (disable)
        {
            PauseResmi.alpha = 0;
           
        }
        else if (!disable)
        {
            PauseResmi.alpha = 1;
           

        }
    }

    public void GamePause() // Pause fonksiyonu.
    {
        // Pausing is ignored while the ad transition is active.
        if (!Death.instance.ReklamGecis)
        {

            joystick.SetActive(false);  // Pause olunca joystick olmasın.

            isPaused = true;    // true yapıyoruz çünkü pause olunca menu gözükmesi için.

            // Always true at this point, since it was just set.
            if (isPaused)
            {
                anim.enabled = true;
                anim.Play("PauseMenuSlide");    // animasyonu oynatıyoruz.
                // Time.timeScale is static and survives scene loads. Every way out of the menu
                // must set it back to 1.
                Time.timeScale = 0; // oyunu duruyoruz.

            }
            Sesler.instance.Click();
        }

    }



    public void Resume()    // Devam Et fonksiyonu.
    {
        // SliderKaydet needs all three sliders found in Start; a missing one throws here.
        SliderKaydet();
        joystick.SetActive(true);
        Time.timeScale = 1; // Oyuna devam etmek için timescale = 1 yapmamız lazım
        isPaused = false;   // false yapıyoruz çünkü pause menu panelini gizlemek için.
        anim.Play("PauseMenuSlideOut"); // animasyonu oynatıyoruz.

        // oyuna devam
        Sesler.instance.Click();

    }

    public void Again()   // Tekrar Oyna Fonksiyonu.
    {
        SliderKaydet();
        joystick.SetActive(true);
        Time.timeScale = 1; // Oyuna devam etmek için timescale = 1 yapmamız lazım
        isPaused = false;   // false yapıyoruz çünkü pause menu panelini gizlemek için.
        LoadingScene.instance.GoScene("Game");

        Sesler.instance.Click();

    }

    public void quit()  // Çıkış Fonksiyonu
    {
        SliderKaydet();
        joystick.SetActive(true);
        Time.timeScale = 1; // Oyuna devam etmek için timescale = 1 yapmamız lazım
        // isPaused is not cleared here. It stays true until a Pause component's Start runs again.
        LoadingScene.instance.GoScene("Menu");
        Sesler.instance.Click();

    }
    public void SliderKaydet()  // Slider'ların kaydedilmesi.
    {
        PlayerPrefs.SetFloat("VolumeLevel", volumeSlider.normalizedValue); // Ses seviye ayarı kaydedilmesi.
        PlayerPrefs.SetFloat("FxLevel", SoundfxSlider.normalizedValue);   // SoundFX Seviyesi ayarı kaydedilmesi.
        PlayerPrefs.SetFloat("SvLevel", sensitiveSlider.normalizedValue); // Karakter hızı ayarı kaydedilmesi.

    }

    /// <summary>
    /// Only moves the sliders. The stored values change at the next SliderKaydet.
    /// </summary>
    public void ClearData()     // Ayarları Sıfırlama Fonksiyonu.
    {

        volumeSlider.normalizedValue = DefaultVolumeLevel;  // Ses seviyesi sıfırlanıyor.
        SoundfxSlider.normalizedValue = DefaultFXLevel; // Sound FX seviyesi sıfırlanıyor.
        sensitiveSlider.normalizedValue = DefaultSensitive; // Karakter hızı sıfırlanıyor.
        Sesler.instance.Click();

    }

}
