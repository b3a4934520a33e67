/*
 * Drives the tutorial, and only does so while HowToDurum reports tutorial mode. Start picks the
 * language, hides the shield and skill objects, and shows mission 1. Other code advances the
 * tutorial by calling WaveKontrol with the next wave; wave 3 reveals the shields and wave 7 the
 * skills. Game_Controller reads Wave to decide its tutorial spawns. Wave 9 sets bittimi, which
 * starts a countdown in Update that leaves tutorial mode and loads the Game scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class HowToPlay : MonoBehaviour {

	public static HowToPlay instance;

	public int Wave;

	[Header("Text Nesneleri")]

	public Text WaveText;

	[Header("Kalkan Objeleri")]

	public  GameObject KalkanI,KalkanII,KalkanIII;

	[Header("Skill Objeleri")]

	public  GameObject SpecialAttackI,SpecialAttackII,SpecialAttackIII,SpecialAttackIV;

	/// <summary>
	/// Countdown seconds for the end of the tutorial. It starts at 5.
	/// </summary>
	float Timer;

	bool bittimi;

	public string dil;

	/// <summary>
	/// Mission texts indexed by wave number. WaveKontrol shows entries 1 to 8.
	/// </summary>
	public string[] WaveS = new string[9];

	/// <summary>
	/// Set by SetLanguage and used only in the closing countdown text.
	/// </summary>
	string MissionComp;
	string finishTutorial; 

	void Awake()
	{
		instance=this;
	}

	//Öğreticide kaldığı yerden devam etmek için WaveKontrol(Wave) fonksiyonu kullanılabilir
	void Start () 
	{
		if (HowToDurum.instance.isHowToPlay)
		{

			// A missing key reads as an empty string. So the first run saves the system language
			// name, and later runs reuse the saved value.
			if (PlayerPrefs.GetString ("Language") != string.Empty) {
				dil = PlayerPrefs.GetString ("Language");

			} else {
				dil = Application.systemLanguage.ToString ();
				PlayerPrefs.SetString ("Language", dil);
			}

			Wave = 1;
			// This first call also fills MissionComp and finishTutorial, which wave 9 relies on
			// because case 9 never calls SetLanguage.
			WaveKontrol (Wave);

			SpecialAttackI.SetActive (false);
			SpecialAttackII.SetActive (false);
			SpecialAttackIII.SetActive (false);
			SpecialAttackIV.SetActive (false);

			KalkanI.SetActive (false);
			KalkanII.SetActive (false);
			KalkanIII.SetActive (false);

			bittimi = false;
			Timer = 5;
		}
	}
	
	void Update () 
	{
		if (bittimi) {
			if (HowToDurum.instance.isHowToPlay)
			{
				Timer = Timer - Time.deltaTime;

				// F0 rounds the countdown for display. For example, 4.6 shows as 5.
				WaveText.text = MissionComp + " \n" + Timer.ToString ("F0") + " " + finishTutorial;

				// Starting from 5, this fires after about 4 seconds. Clearing isHowToPlay before
				// loading makes the outer test fail on later frames, so GoScene is called only
				// once.
				if (Timer <= 1) {
					HowToDurum.instance.isHowToPlay = false;
					LoadingScene.instance.GoScene ("Game");
				}
			}
		}



	}
	public void WaveKontrol(int Seviye)
	{
		// Outside tutorial mode, calls are ignored.
		if (HowToDurum.instance.isHowToPlay)
		{
			// The order within a case matters only for wave 7, where SkillM runs after the text is
			// set. Each case also stores its number in Wave for Game_Controller.
			switch (Seviye) 
			{
				case 1:
				{
					SetLanguage(1);
					Wave = 1;
				}
				break;
			
				case 2://Işınlanma
				{
					SetLanguage(2);
					Wave = 2;
				}
				break;
				
				case 3://Kalkan
				{
					SetLanguage(3);
					KalkanM ();
					Wave = 3;
				}
				break;
				
				case 4://Meteor
				{
					SetLanguage(4);
					Wave = 4;
				}
				break;
				
				case 5://ÖzelKutu
				{
					SetLanguage(5);
					Wave = 5;
				}
				break;
				
				case 6://Robot
				{
					SetLanguage(6);
					Wave = 6;
				}
				break;
				
				case 7://Skill
				{
					SetLanguage(7);
					Wave = 7;
					SkillM ();
				}
				break;
				
				case 8://SkillKullan
				{
				SetLanguage(8);
				Wave = 8;
				}
				break;
				
				case 9:
				{
					Wave=9;//Yok Edici Kullanıldığı An
					bittimi=true;
				}
				break;
				
				// Any wave outside 1 to 9 leaves Wave unchanged and shows a fixed Turkish error
				// text.
				default:
				{
					WaveText.text = "Hata Oluştu. Lütfen Tekrar Başlatın.";
				}
				break;
			}
		}
		
	}
		
	public void SkillM()
	{
		SpecialAttackI.SetActive (true);
		SpecialAttackII.SetActive (true);
		SpecialAttackIII.SetActive (true);
		SpecialAttackIV.SetActive (true);
	}
	
	public void KalkanM()
	{		
		KalkanI.SetActive (true);
		KalkanII.SetActive (true);
		KalkanIII.SetActive (true);
	}

	void SetLanguage(int Seviye)
	{
		// dil holds a SystemLanguage name or the saved value. Only Turkish has its own text, and
		// every other value gets the English set, the countdown's finishTutorial included.
		switch (dil) 
		{
		
		case "Turkish": 
		{
			WaveS [0] = "...";
			WaveS [1] = "Görev 1: \n Uzayda İlerle!";
			WaveS [2] = "Görev 2: \n Işınlanmayı Keşfet";
			WaveS [3] = "Görev 3: \n Kalkanı Aktifleştir ve Meteoru kalkanınla yok et";
			WaveS [4] = "Görev 4: \n Meteorları Patlat!";
			WaveS [5] = "Görev 5: \n Özel kutuyu kır ve içinden çıkanı al";
			WaveS [6] = "Görev 6: \n Robotları yok et!";
			WaveS [7] = "Görev 7: \n Yok edici şarj olana kadar Hayatta Kal";
			WaveS [8] = "Görev 8: \n Yok ediciyi kullan!";
			MissionComp = "Görevler Tamamlandı";
			finishTutorial = "saniye sonra gerçek savaş başlıyor. Hazırlan!";
		} break;

		case "French":
		{
			WaveS [0] = "...";
			WaveS [1] = "Mission 1: \n Go forward";
			WaveS [2] = "Mission 2: \n Discover the teleportation";
			WaveS [3] = "Mission 3: \n Activate shield and destroy them by your shield.";
			WaveS [4] = "Mission 4: \n Destroy meteoroids!";
			WaveS [5] = "Mission 5: \n Destroy special box and take skill inside of box";
			WaveS [6] = "Mission 6: \n Destroy robots!";
			WaveS [7] = "Mission 7: \n Stay alive while demolisher charging";
			WaveS [8] = "Mission 8: \n Use Demolisher!";
			MissionComp = "Missions completed!";
			finishTutorial = "seconds after, the real battle begins. Get Ready!";
		}  break;

		case "German":
		{
			WaveS [0] = "...";
			WaveS [1] = "Mission 1: \n Go forward";
			WaveS [2] = "Mission 2: \n Discover the teleportation";
			WaveS [3] = "Mission 3: \n Activate shield and destroy them by your shield.";
			WaveS [4] = "Mission 4: \n Destroy meteoroids!";
			WaveS [5] = "Mission 5: \n Destroy special box and take skill inside of box";
			WaveS [6] = "Mission 6: \n Destroy robots!";
			WaveS [7] = "Mission 7: \n Stay alive while demolisher charging";
			WaveS [8] = "Mission 8: \n Use Demolisher!";
			MissionComp = "Missions completed!";
			finishTutorial = "seconds after, the real battle begins. Get Ready!";
		} break;

		case "Japanese":
		{
			WaveS [0] = "...";
			WaveS [1] = "Mission 1: \n Go forward";
			WaveS [2] = "Mission 2: \n Discover the teleportation";
			WaveS [3] = "Mission 3: \n Activate shield and destroy them by your shield.";
			WaveS [4] = "Mission 4: \n Destroy meteoroids!";
			WaveS [5] = "Mission 5: \n Destroy special box and take skill inside of box";
			WaveS [6] = "Mission 6: \n Destroy robots!";
			WaveS [7] = "Mission 7: \n Stay alive while demolisher charging";
			WaveS [8] = "Mission 8: \n Use Demolisher!";
			MissionComp = "Missions completed!";
			finishTutorial = "seconds after, the real battle begins. Get Ready!";
		} break;

		default:  
		{
			WaveS [0] = "...";
			WaveS [1] = "Mission 1: \n Go forward";
			WaveS [2] = "Mission 2: \n Discover the teleportation";
			WaveS [3] = "Mission 3: \n Activate shield and destroy them by your shield.";
			WaveS [4] = "Mission 4: \n Destroy meteoroids!";
			WaveS [5] = "Mission 5: \n Destroy special box and take skill inside of box";
			WaveS [6] = "Mission 6: \n Destroy robots!";
			WaveS [7] = "Mission 7: \n Stay alive while demolisher charging";
			WaveS [8] = "Mission 8: \n Use Demolisher!";
			MissionComp = "Missions completed!";
			finishTutorial = "seconds after, the real battle begins. Get Ready!";
		} break;

		}

		// Seviye must lie in 0 to 8 to index WaveS, and WaveKontrol only passes 1 to 8.
		WaveText.text = WaveS [Seviye];

	}

}
