/*
 * Localizes the main menu and lets the player switch between two languages. Start reads or seeds
 * the same "Language" preference the game scene uses. SetLanguage maps it to Turkish or English
 * text plus an index. NextLanguage and PreviousLanguage step that index and save the choice.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageMenu : MonoBehaviour {
	public static LanguageMenu instance;
	
	
	public Text PlayTxt;
	public Text HowToPlayTxt;
	public Text OptionsBaslikTxt;
	public Text DefaultSettingsTxt;
	public Text MusicVolumeTxt;
	public Text SoundFXTxt;
	public Text SensitiveTxt;
	public Text BackTxt;
	public Text LanguageTxt;
	public string dil;
	/// <summary>
	/// 0 for Turkish and 1 for every other language. With only two values, both stepping methods
	/// simply toggle it.
	/// </summary>
	int dilIndex;
	string Play;
	string HowToPlayMetni;
	string OptionsBaslik;
	string Back;
	string DefaultSettings;
	string MusicVolume;
	string SoundFX;
	string Sensitive;
	string Language;
	
	void Awake()
    {
        instance = this;
    }
	// Use this for initialization
	void Start () {
		
		if (PlayerPrefs.GetString("Language")!= string.Empty)
		{
			dil = PlayerPrefs.GetString("Language");
		}
		else {
			dil = Application.systemLanguage.ToString();
			PlayerPrefs.SetString("Language",dil);
			
		}
		
		
	SetLanguage();
	
	}
	void SetLanguage()
	{
		if(dil == "Turkish" )
		{
	
		Play = "OYNA";
		HowToPlayMetni = "Nasıl Oynanır";
		OptionsBaslik = "AYARLAR";
		Back = "GERİ";
		DefaultSettings = "Varsayılan Ayarlar";
		MusicVolume = "  Müzik Sesi";
		SoundFX = " Ses Efektleri";
		Sensitive = " Karakter Hızı";
		// The label shows the raw language name, so a system language such as "German" is
		// displayed as "German" while the English text is used.
		Language = dil;
		dilIndex = 0;
		
		}
		else
		{
		Play = "PLAY";
		HowToPlayMetni = "How To Play";
		OptionsBaslik = "OPTIONS";
		Back = "BACK";
		DefaultSettings = "Default Settings";
		MusicVolume = "  Music Volume";
		SoundFX = " Sound Fx";
		Sensitive = " Player Speed";
		Language = dil;
		dilIndex = 1;
		}
	
	PlayTxt.text = Play;
	HowToPlayTxt.text = HowToPlayMetni;
	OptionsBaslikTxt.text = OptionsBaslik;
	BackTxt.text= Back;
	DefaultSettingsTxt.text = DefaultSettings;
	MusicVolumeTxt.text = MusicVolume;
	SoundFXTxt.text = SoundFX;
	SensitiveTxt.text = Sensitive;
    LanguageTxt.text = Language;

	
	
	
	}
	
	public void NextLanguage()
	{
            GameSettings.instance.Click();
        
        
		// Wraps at the top: from 1 (English) it goes to 0 (Turkish), and from 0 to 1.
		if (dilIndex >= 1)
		{
		dilIndex = 0;
		LanguageIndex(dilIndex);
		}
		else
		{
		dilIndex +=1;
		LanguageIndex(dilIndex);
		}
		
		// After SetLanguage, LanguageTxt.text equals dil, so this stores the same value
		// LanguageIndex already saved.
		PlayerPrefs.SetString("Language",LanguageTxt.text);
        
	
	
	}
	public void PreviousLanguage()
	{
            GameSettings.instance.Click();
        
		if (dilIndex <= 0)
		{
		dilIndex = 1;
		LanguageIndex(dilIndex);
		}
		else
		{
		dilIndex -=1;
		LanguageIndex(dilIndex);
		}
		PlayerPrefs.SetString("Language",LanguageTxt.text);
        
	}
	
	
	void LanguageIndex(int index)
	{
	
	
	
	if (index == 0)
	{
		dil = "Turkish";
		PlayerPrefs.SetString("Language",dil);
		SetLanguage();
	}
	else if (index == 1)
	{
		dil = "English";
		PlayerPrefs.SetString("Language",dil);
		SetLanguage();
	}
		
	}
	
	
}
