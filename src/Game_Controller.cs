/*
 * Runs the enemy spawning for a level. Each frame, Update rebuilds the difficulty values from
 * Seviye. While SkillDurum is set, spawning pauses for four seconds. After Timer passes 1.5
 * seconds, Update asks DurumDegis for a new wave whenever few objects are left to spawn and at
 * most one robot is counted as active. It then hands meteors and robots to Pool as their per-kind
 * timers allow. DurumDegis fills the per-kind counts, and it reads both the difficulty offsets and
 * the tutorial state held by HowToDurum and HowToPlay. Zorluk raises Seviye by counting its own
 * calls.
 */
using UnityEngine;

public class Game_Controller : MonoBehaviour {
	public static Game_Controller instance;

	public bool Baslangic;

	/// <summary>
	/// Seviye selects a row of the difficulty table in Update, and SSayac counts calls to Zorluk.
	/// </summary>
	public int Seviye, SSayac;

	public bool SkillDurum;

//Meteor ve Robotlar----------------------------------------------
	public float MeteorSpeed;

	/// <summary>
	/// For each meteor spawn, one entry of Meteorlar is picked at random.
	/// </summary>
	public Transform[] Meteorlar, Robotlar;

	/// <summary>
	/// Meteor_Adedi is the number of meteors left to spawn and drops by one per spawn. MevcutMeteor
	/// rises by one per spawn. Meteors keep coming while MevcutMeteor is below Meteor_Adedi.
	/// </summary>
	public int Meteor_Adedi, MevcutMeteor;

	/// <summary>
	/// Each robot prefab is paired with one fixed position and rotation declared below, and is
	/// always spawned at that pose.
	/// </summary>
	public Transform Robot1SOL, Robot1SAG, Robot2SOL, Robot2SAG, Robot9GoDown, Robot9TurnTop, Robot5SOL, Robot5SAG;

	Vector3 Robot1SolPos = new Vector3 (-11f, 1.7f, 0f),

	Robot1SagPos = new Vector3 (11f, 1.7f, 0f),

	 Robot2SolPos = new Vector3 (0f, 1.7f, 23f), 

	 Robot2SagPos = new Vector3 (0f, 1.7f, 23f),

	 Robot9GoDownPos = new Vector3(0f,1.7f,20f),

	 Robot9TurnTopPos = new Vector3(-5f,1.7f,20f),

	 Robot5SolPos = new Vector3 (-13f, 1.7f, 11f),

	 Robot5SagPos = new Vector3 (13f, 1.7f, 11f);

	Quaternion Robot1SolRot = Quaternion.Euler (270, 0, 0),

	Robot1SagRot = Quaternion.Euler (270, 0, 0),

	Robot2SolRot = Quaternion.Euler (0, 180, 0),

	Robot2SagRot = Quaternion.Euler (0, 180, 0),

	Robot9GoDownRot = Quaternion.Euler (270,0,0),

	Robot9TurnTopRot = Quaternion.Euler (0,170,0),

	Robot5SolRot = Quaternion.Euler (0, 90, 0),

	Robot5SagRot = Quaternion.Euler (0, 270, 0);

	/// <summary>
	/// There is one timer per robot kind, reset when that kind spawns, so each kind spawns at most
	/// once every 2 seconds.
	/// </summary>
	float Robot1SolTimer, Robot1SagTimer, Robot2SolTimer, Robot2SagTimer, Robot9GoDownTimer,Robot9TurnTopTimer, Robot5SolTimer, Robot5SagTimer;

	/// <summary>
	/// These counters only rise in this class, once per spawn of their kind. Their sum is
	/// MevcutRobotSayisi.
	/// </summary>
	public int Robot1SolMev, Robot1SagMev, Robot2SolMev, Robot2SagMev,Robot9GoDownMev,Robot9TurnTopMev, Robot5SolMev, Robot5SagMev;

	/// <summary>
	/// Robots of each kind left to spawn. DurumDegis sets these and each spawn lowers them by one.
	/// </summary>
	public int Robot1SolAdet, Robot1SagAdet, Robot2SolAdet, Robot2SagAdet, Robot9GoDownAdet, Robot9TurnTopAdet, Robot5SolAdet, Robot5SagAdet;

//-----------------------------Zorluk---------------------------
	public int Robot1SolZorluk, Robot1SagZorluk, Robot2SolZorluk, Robot2SagZorluk,Robot9GoDownZorluk,Robot9TurnTopZorluk, Robot5SolZorluk, Robot5SagZorluk,MeteorZorluk;
//Robot Kontrolleri
	public int istenenNesneSayisi;

	/// <summary>
	/// Sum of everything still left to spawn. A new wave is requested only while this is below
	/// istenenNesneSayisi.
	/// </summary>
	public int MevcutNesneSayisi;

	/// <summary>
	/// Sum of the Mev counters of every robot kind.
	/// </summary>
	public int MevcutRobotSayisi;

//Zamanlayıcılar
	public float Timer;

	/// <summary>
	/// Mtimer is the time since the last meteor spawn. Stimer is how long the skill pause has
	/// lasted.
	/// </summary>
	float Mtimer, Stimer;

	

	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start () {

		// Start always begins at level 0. Its call to Zorluk counts as the first call, so SSayac
		// ends at 1.
		Baslangic = true;
		Seviye=0;
		SSayac=0;
		Zorluk ();
		SkillDurum = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// These values are overwritten every frame from Seviye. Above level 10, all robot offsets
		// become 1, while MeteorZorluk keeps whatever value it last had.
		if(Seviye>10)
		{
			MeteorSpeed = -10f;
			Robot1SolZorluk = 1;
			Robot1SagZorluk = 1;
			Robot2SolZorluk = 1;
			Robot2SagZorluk = 1;
			Robot9GoDownZorluk = 1;
			Robot9TurnTopZorluk = 1;
			Robot5SolZorluk = 1;
			Robot5SagZorluk = 1;
		}
		else
		{
			// Cases 5 to 10 change only the meteor speed. The offsets keep the values set by an
			// earlier frame; after stepping up through level 4, all robot offsets are 1 and
			// MeteorZorluk is 0.
			switch (Seviye) {

			// At level 0, only Robot9GoDown has offset 0, which gives one robot per wave. The
			// others have -1, which gives none. MeteorZorluk 15 gives 30 meteors per wave.
			case 0: 
				{ 
					MeteorSpeed = -5f;
					MeteorZorluk=15;
					Robot1SolZorluk = -1;
					Robot1SagZorluk = -1;
					Robot2SolZorluk = -1;
					Robot2SagZorluk = -1;
					Robot9GoDownZorluk = 0;
					Robot9TurnTopZorluk = -1;
					Robot5SolZorluk = -1;
					Robot5SagZorluk = -1;
				} break;

			case 1: 
				{ 
					MeteorSpeed = -5.5f;
					MeteorZorluk=10;
					Robot1SolZorluk = 0;
					Robot1SagZorluk = 0;
					Robot2SolZorluk = -1;
					Robot2SagZorluk = -1;
					Robot9GoDownZorluk = 0;
					Robot9TurnTopZorluk = 0 ;
					Robot5SolZorluk = -1;
					Robot5SagZorluk = -1;
				} break;

			case 2: 
				{ 
					MeteorSpeed = -6f;
					MeteorZorluk=0;
					Robot1SolZorluk = 0;
					Robot1SagZorluk = 0;
					Robot2SolZorluk = 0;
					Robot2SagZorluk = 0;
					Robot9GoDownZorluk = 0;
					Robot9TurnTopZorluk = 0 ;
					Robot5SolZorluk = 0;
					Robot5SagZorluk = 0;
				} break; 

			case 3: 
				{ 
					MeteorSpeed = -6.5f;
					Robot1SolZorluk = 0;
					Robot1SagZorluk = 0;
					Robot2SolZorluk = 0;
					Robot2SagZorluk = 0;
					Robot9GoDownZorluk = 0;
					Robot9TurnTopZorluk = 0 ;
					Robot5SolZorluk = 0;
					Robot5SagZorluk = 0;
				} break;
			case 4: 
				{ 
					MeteorSpeed = -7f;
					Robot1SolZorluk = 1;
					Robot1SagZorluk = 1;
					Robot2SolZorluk = 1;
					Robot2SagZorluk = 1;
					Robot9GoDownZorluk = 1;
					Robot9TurnTopZorluk = 1 ;
					Robot5SolZorluk = 1;
					Robot5SagZorluk = 1;
				} break;
			case 5: 
				{ 
					MeteorSpeed = -7.5f;
				} break;
			case 6: 
				{ 
					MeteorSpeed = -8f;
				} break;
			case 7: 
				{ 
					MeteorSpeed = -8.5f;
				} break;
			case 8: 
				{ 
					MeteorSpeed = -9f;
				} break;
			case 9: 
				{ 
					MeteorSpeed = -9.5f;
				} break;
			case 10: 
				{ 
					MeteorSpeed = -10f;
				} break;
			// Reached only by a negative Seviye, because levels above 10 are handled before the
			// switch.
			default: 
					{ 
						MeteorSpeed = -5f;
						MeteorZorluk=0;
						Robot1SolZorluk = 0;
						Robot1SagZorluk = 0;
						Robot2SolZorluk = 0;
						Robot2SagZorluk = 0;
						Robot9GoDownZorluk = 0;
						Robot9TurnTopZorluk = 0 ;
						Robot5SolZorluk = 0;
						Robot5SagZorluk = 0;
					} break;
			}
		}

		// While the skill is active, every spawn test below fails. After Stimer reaches 4 seconds,
		// the pause ends and Stimer is cleared.
		if (SkillDurum) 
		{
			Stimer += Time.deltaTime;
			if (Stimer>=4) 
			{
				SkillDurum = false;
				Stimer = 0;
			}
		}


		TimerAndAnim ();

		// Timer is never reset here, so after the first 1.5 seconds this block runs on every
		// frame.
		if (Timer>=1.5f) 
		{ 
			MevcutNesneSayisi=Meteor_Adedi+Robot1SolAdet+Robot1SagAdet+Robot2SolAdet+Robot2SagAdet+Robot9GoDownAdet+Robot9TurnTopAdet+Robot5SolAdet+Robot5SagAdet;
			// A new wave is only picked while this total is at most 1.
			MevcutRobotSayisi=Robot1SolMev+Robot1SagMev+Robot2SolMev+Robot2SagMev+Robot5SolMev+Robot5SagMev+Robot9GoDownMev+Robot9TurnTopMev;
			 
			// The int overload of Random.Range excludes its upper bound, so DurumDegis gets 1 to 6
			// here and never case 7.
			if (MevcutNesneSayisi < istenenNesneSayisi && MevcutRobotSayisi<=1) 
			{
				DurumDegis (Random.Range (1, 7));
			}
			
			// The meteor spawn point is re-rolled every frame, with x in -7 to 7 at depth 17.5.
			// Only meteors use it.
			spawnPosition = new Vector3 (Random.Range (-7f, 7f), 1.7f, 17.5f);
			spawnRotation = Quaternion.identity;

			// These timers keep running during the skill pause. A kind whose 2 seconds have passed
			// can therefore spawn on the first frame after the pause ends.
			Mtimer += Time.deltaTime;
			Robot1SolTimer += Time.deltaTime; 
			Robot1SagTimer += Time.deltaTime; 
			Robot2SolTimer += Time.deltaTime; 
			Robot2SagTimer += Time.deltaTime; 
			Robot9GoDownTimer+= Time.deltaTime;
			Robot9TurnTopTimer+= Time.deltaTime;
			Robot5SolTimer += Time.deltaTime; 
			Robot5SagTimer += Time.deltaTime; 

				// Random.Range(1,3) returns 1 or 2 and is re-rolled each frame, so a meteor may
				// come once Mtimer reaches 1 second and will by 2 seconds. Example: with
				// Meteor_Adedi 15 and MevcutMeteor 0, spawns continue while spawned < 15 −
				// spawned. That allows 8 spawns, leaving 8 and 7.
				if (MevcutMeteor<Meteor_Adedi && Mtimer>=Random.Range(1,3) && SkillDurum==false)
				{
					MevcutMeteor=MevcutMeteor+1;
					Meteor_Adedi=Meteor_Adedi-1;

					Transform SecilenMeteor= Meteorlar[Random.Range(0,Meteorlar.Length)];

					Pool.instance.Spawn (SecilenMeteor, spawnPosition, spawnRotation, null);

					Mtimer = 0f;
				}
				
				// Each robot kind follows the same pattern. Example: with Adet 2 and Mev 0, one
				// spawn leaves Mev 1 and Adet 1, and the test then fails until one of the two
				// changes.
				if (Robot1SolMev < Robot1SolAdet && Robot1SolTimer >= 2f && SkillDurum==false)
				{
					Robot1SolMev = Robot1SolMev + 1;
					Robot1SolAdet = Robot1SolAdet - 1;
					Pool.instance.Spawn (Robot1SOL, Robot1SolPos, Robot1SolRot, null);
					Robot1SolTimer = 0f;
				}
				
				if (Robot1SagMev<Robot1SagAdet && Robot1SagTimer>=2f && SkillDurum==false)
				{
					Robot1SagMev=Robot1SagMev+1;
					Robot1SagAdet=Robot1SagAdet-1;
				Pool.instance.Spawn (Robot1SAG, Robot1SagPos, Robot1SagRot, null);
					Robot1SagTimer=0f;
				}
				
				if (Robot2SolMev<Robot2SolAdet && Robot2SolTimer>=2f && SkillDurum==false)
				{
					Robot2SolMev=Robot2SolMev+1;
					Robot2SolAdet=Robot2SolAdet-1;
				Pool.instance.Spawn (Robot2SOL, Robot2SolPos, Robot2SolRot, null);
					Robot2SolTimer=0f;
				}
				
				if (Robot2SagMev<Robot2SagAdet && Robot2SagTimer>=2f && SkillDurum==false)
				{
					Robot2SagMev=Robot2SagMev+1;
					Robot2SagAdet=Robot2SagAdet-1;
				Pool.instance.Spawn (Robot2SAG, Robot2SagPos, Robot2SagRot, null);
					Robot2SagTimer=0f;
				}
			
			if (Robot9GoDownMev<Robot9GoDownAdet && Robot9GoDownTimer>=2f && SkillDurum==false)
			{
				Robot9GoDownMev=Robot9GoDownMev+1;
				Robot9GoDownAdet=Robot9GoDownAdet-1;
				Pool.instance.Spawn (Robot9GoDown, Robot9GoDownPos, Robot9GoDownRot, null);
				Robot9GoDownTimer=0f;
			}
			
			if (Robot9TurnTopMev<Robot9TurnTopAdet && Robot9TurnTopTimer>=2f && SkillDurum==false)
			{
				Robot9TurnTopMev=Robot9TurnTopMev+1;
				Robot9TurnTopAdet=Robot9TurnTopAdet-1;
				Pool.instance.Spawn (Robot9TurnTop, Robot9TurnTopPos, Robot9TurnTopRot, null);
				Robot9TurnTopTimer=0f;
			}
				
				if (Robot5SolMev<Robot5SolAdet && Robot5SolTimer>=2f && SkillDurum==false)
				{
					Robot5SolMev=Robot5SolMev+1;
					Robot5SolAdet=Robot5SolAdet-1;
				Pool.instance.Spawn (Robot5SOL, Robot5SolPos, Robot5SolRot, null);
					Robot5SolTimer=0f;
				}
				
				if (Robot5SagMev<Robot5SagAdet && Robot5SagTimer>=2f && SkillDurum==false)
				{
					Robot5SagMev=Robot5SagMev+1;
					Robot5SagAdet=Robot5SagAdet-1;
				Pool.instance.Spawn (Robot5SAG, Robot5SagPos, Robot5SagRot, null);
					Robot5SagTimer=0f;
				}
		}
	}
	
	
	/// <summary>
	/// Written each frame by Update and read only by the meteor spawn in the same frame.
	/// </summary>
	private Vector3 spawnPosition;

	private Quaternion spawnRotation;

	

	/// <summary>
	/// Its only effect is advancing Timer, which gates the spawn block in Update.
	/// </summary>
	void TimerAndAnim() {
		Timer += Time.deltaTime;
	}
	
	/// <summary>
	/// Sets the counts for one wave pattern, chosen by Durum. The tutorial and normal play use
	/// separate tables.
	/// </summary>
	public void DurumDegis(int Durum)
	{
		if (HowToDurum.instance.isHowToPlay)
		{
			// In the tutorial, every call from wave 3 on sets 25 meteors. Robot patterns apply
			// only from wave 6, and before that the robot counts are left unchanged.
			if (HowToPlay.instance.Wave>=3)
			{
				Meteor_Adedi=25;
			}
			if (HowToPlay.instance.Wave>=6)
			{

				// Tutorial patterns use fixed counts without the difficulty offsets, and only the
				// default case touches the meteor count.
				switch (Durum) 
				{
				case 1://Durum 1 Sol yakından bir tane Robot 5 + Sağ Yakından bir tane Robot 5 Çağır;
				{
					Robot1SolAdet=0;
					Robot1SagAdet=0;
					Robot2SolAdet=0;
					Robot2SagAdet=0;
					Robot9GoDownAdet=0;
					Robot9TurnTopAdet=0;
					Robot5SolAdet=1;
					Robot5SagAdet=1;
				}
				break;
				
				case 2:
				{
					Robot1SolAdet=1;
					Robot1SagAdet=1;
					Robot2SolAdet=0;
					Robot2SagAdet=0;
					Robot9GoDownAdet=1;
					Robot9TurnTopAdet=0;
					Robot5SolAdet=0;
					Robot5SagAdet=0;
				}
				break;
					
				case 3:
				{
					Robot1SolAdet=0;
					Robot1SagAdet=0;
					Robot2SolAdet=0;
					Robot2SagAdet=0;
					Robot9GoDownAdet=1;
					Robot9TurnTopAdet=0;
					Robot5SolAdet=0;
					Robot5SagAdet=0;
				}
				break;

				case 4:
				{
					Robot1SolAdet=0;
					Robot1SagAdet=0;
					Robot2SolAdet=0;
					Robot2SagAdet=0;
					Robot9GoDownAdet=0;
					Robot9TurnTopAdet=1;
					Robot5SolAdet=0;
					Robot5SagAdet=0;
				}
				break;

					
				case 5:
				{
					Robot1SolAdet=0;
					Robot1SagAdet=0;
					Robot2SolAdet=0;
					Robot2SagAdet=0;
					Robot9GoDownAdet=0;
					Robot9TurnTopAdet=0;
					Robot5SolAdet=1;
					Robot5SagAdet=1;
				}
				break;
				
				case 6:
				{
					Robot1SolAdet=1;
					Robot1SagAdet=1;
					Robot2SolAdet=0;
					Robot2SagAdet=0;
					Robot9GoDownAdet=0;
					Robot9TurnTopAdet=0;
					Robot5SolAdet=0;
					Robot5SagAdet=0;
				}
				break;
				
				case 7://Durum 7 Solda uzaktan yakın 2 tane Robot2 robot çağır
				{
					Robot1SolAdet=0;
					Robot1SagAdet=0;
					Robot2SolAdet=1;
					Robot2SagAdet=1;
					Robot9GoDownAdet=0;
					Robot9TurnTopAdet=0;
					Robot5SolAdet=0;
					Robot5SagAdet=0;
				}
				break;

				default:
				{
					Meteor_Adedi=0;
					Robot1SolAdet=0;
					Robot1SagAdet=0;
					Robot2SolAdet=0;
					Robot2SagAdet=0;
					Robot9GoDownAdet=0;
					Robot9TurnTopAdet=0;
					Robot5SolAdet=0;
					Robot5SagAdet=0;
				}
				break;
				
				}
				
			}
			
		}
		else
		{
			// In normal play, each robot count is 1 plus that kind's offset, so -1 gives none, 0
			// gives one and 1 gives two. Meteors are 15 plus MeteorZorluk: 30 at level 0, 25 at
			// level 1 and 15 from level 2 on.
			switch (Durum) 
			{
			case 1://Durum 1 Sol yakından bir tane Robot 5 + Sağ Yakından bir tane Robot 5 Çağır;
			{
				// If either side's offset is -1, this case rolls again instead. At levels 0 and 1,
				// both Robot5 offsets are -1, so case 1 always rolls again. The recursion ends
				// once a roll lands on a case that does not roll again.
				if ((Robot5SolZorluk==-1) || (Robot5SagZorluk==-1))
				{
					DurumDegis(Random.Range(1,7));
				}
				else
				{
				Meteor_Adedi=15+MeteorZorluk;
				Robot1SolAdet=0;
				Robot1SagAdet=0;
				Robot2SolAdet=0;
				Robot2SagAdet=0;
				Robot9GoDownAdet=0;
				Robot9TurnTopAdet=0;
				Robot5SolAdet=1+Robot5SolZorluk;
				Robot5SagAdet=1+Robot5SagZorluk;
				}
			}
				break;
				
			case 2:
			{
				Meteor_Adedi=15+MeteorZorluk;
				Robot1SolAdet=1+Robot1SolZorluk;
				Robot1SagAdet=1+Robot1SagZorluk;
				Robot2SolAdet=0;
				Robot2SagAdet=0;
				Robot9GoDownAdet=1+Robot9GoDownZorluk;
				Robot9TurnTopAdet=0;
				Robot5SolAdet=0;
				Robot5SagAdet=0;
			}
				break;
				
			// At levels 0 and 1, the Robot2 offsets are -1, so this case also rolls again there.
			case 3://Durum 3 Sol'dan yakından bir tane Robot 2 + Sağ'dan yakından bir tane Robot 2 Çağır;
			{
				if ((Robot2SolZorluk==-1) || (Robot2SagZorluk==-1))
				{
					DurumDegis(Random.Range(1,7));
				}
				else
				{
					Meteor_Adedi=15+MeteorZorluk;
					Robot1SolAdet=0;
					Robot1SagAdet=0;
					Robot2SolAdet=1+Robot2SolZorluk;
					Robot2SagAdet=1+Robot2SagZorluk;
					Robot9GoDownAdet=0;
					Robot9TurnTopAdet=0;
					Robot5SolAdet=0;
					Robot5SagAdet=0;
				}
			}
				break;
				
			case 4:
			{
				Meteor_Adedi=15+MeteorZorluk;
				Robot1SolAdet=0;
				Robot1SagAdet=1+Robot1SagZorluk;
				Robot2SolAdet=0;
				Robot2SagAdet=0;
				Robot9GoDownAdet=0;
				Robot9TurnTopAdet=1+Robot9TurnTopZorluk;
				Robot5SolAdet=1+Robot5SolZorluk;
				Robot5SagAdet=0;
			}
				break;
				
			case 5:
			{
				Meteor_Adedi=15+MeteorZorluk;
				Robot1SolAdet=1+Robot1SolZorluk;
				Robot1SagAdet=0;
				Robot2SolAdet=0;
				Robot2SagAdet=0;
				Robot9GoDownAdet=0;
				Robot9TurnTopAdet=1+Robot9TurnTopZorluk;
				Robot5SolAdet=0;
				Robot5SagAdet=1+Robot5SagZorluk;
			}
				break;
				
			case 6:
			{
				Meteor_Adedi=15+MeteorZorluk;
				Robot1SolAdet=0;
				Robot1SagAdet=0;
				Robot2SolAdet=0;
				Robot2SagAdet=0;
				Robot9GoDownAdet=1+Robot9GoDownZorluk;
				Robot9TurnTopAdet=1+Robot9TurnTopZorluk;
				Robot5SolAdet=0;
				Robot5SagAdet=0;
			}
				break;
				
			// This case is reachable only when a caller passes 7, since the random picks stop at
			// 6.
			case 7:
			{
				Meteor_Adedi=15+MeteorZorluk;
				Robot1SolAdet=0;
				Robot1SagAdet=0;
				Robot2SolAdet=1+Robot2SolZorluk;
				Robot2SagAdet=1+Robot2SagZorluk;
				Robot9GoDownAdet=0;
				Robot9TurnTopAdet=1+Robot9TurnTopZorluk;
				Robot5SolAdet=0;
				Robot5SagAdet=0;
			}
				break;
				
			// Any other Durum clears every count, meteors included, so no wave is queued.
			default:
			{
				Meteor_Adedi=0;
				Robot1SolAdet=0;
				Robot1SagAdet=0;
				Robot2SolAdet=0;
				Robot2SagAdet=0;
				Robot9GoDownAdet=0;
				Robot9TurnTopAdet=0;
				Robot5SolAdet=0;
				Robot5SagAdet=0;
			}
				break;
			}
		}

	}
	
	/// <summary>
	/// Counts its calls. On the 10th call while Baslangic is set, Seviye rises and Baslangic is
	/// cleared, but SSayac keeps counting. The next rise comes at the 50th call, where SSayac
	/// resets to 0, and after that the level rises every 50 calls.
	/// </summary>
	public void Zorluk()
	{
		SSayac=SSayac+1;
		if (SSayac>=10 && Baslangic) 
		{
			Baslangic=false;
			Seviye=Seviye+1;
		} else if (SSayac>=50 && !Baslangic) 
		{
			Seviye=Seviye+1;
			SSayac=0;
		}
	}
}
