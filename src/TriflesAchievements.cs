/*
 * Tracks in-session kills and pickups and reports achievement tiers to the social platform. Awake
 * sets the static instance that gameplay code calls. Start activates the Play Games platform,
 * zeroes the five session counters and loads stored totals from PlayerPrefs. Each Patlatma or Take
 * method adds one to its session counter and passes it to the matching Achievements method. That
 * method adds the stored total and, if the local user is authenticated, reports at most one tier
 * whose range holds the sum. Nothing here writes PlayerPrefs back.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;


public class TriflesAchievements : MonoBehaviour {

	public static TriflesAchievements instance;
	public int MeteorSayisi, RobotSayisi, BossSayisi, GoodBoxSayisi, BadBoxSayisi;
	public int AMeteor, ARobot, ABoss, AGoodBox, ABadBox;

	/// <summary>
	/// Achievement ids for the five tier ladders below. Each is reported at 100 percent, except
	/// What_Luck, which is incremented instead.
	/// </summary>
	private string Stone_Breaker = "ACHIEVEMENT_ID_STONE_BREAKER";
	private string Miner = "ACHIEVEMENT_ID_MINER";
	private string Crush_All = "ACHIEVEMENT_ID_CRUSH_ALL";
	private string Little_King = "ACHIEVEMENT_ID_LITTLE_KING";
	private string Tin_Hunting = "ACHIEVEMENT_ID_TIN_HUNTING";
	private string Robot_Hunter = "ACHIEVEMENT_ID_ROBOT_HUNTER";
	private string C_Mon = "ACHIEVEMENT_ID_C_MON";
	private string Blow_Up = "ACHIEVEMENT_ID_BLOW_UP";
	private string Which_Boss = "ACHIEVEMENT_ID_WHICH_BOSS";
	private string Get_Here = "ACHIEVEMENT_ID_GET_HERE";
	private string Im_Boss = "ACHIEVEMENT_ID_IM_BOSS";
	private string Lucky = "ACHIEVEMENT_ID_LUCKY";
	private string You_Crafty = "ACHIEVEMENT_ID_YOU_CRAFTY";
	private string God_Luck = "ACHIEVEMENT_ID_GOD_LUCK";
	private string Luck = "ACHIEVEMENT_ID_LUCK";
	private string What_Luck = "ACHIEVEMENT_ID_WHAT_LUCK";
	private string Despite_Everything = "ACHIEVEMENT_ID_DESPITE_EVERYTHING";

	// Use this for initialization
	private void Awake() {

		instance = this;

		}

	
	private void Start () {

		PlayGamesPlatform.Activate ();

		MeteorSayisi = 0;
		RobotSayisi = 0;
		BossSayisi = 0;
		GoodBoxSayisi = 0;
		BadBoxSayisi = 0;

		// GetInt returns 0 for a missing key, so on a first run every stored total starts at 0.
		AMeteor = PlayerPrefs.GetInt ("Meteor");
		ARobot = PlayerPrefs.GetInt ("Robot");
		ABoss = PlayerPrefs.GetInt ("Boss");
		AGoodBox = PlayerPrefs.GetInt ("GoodBox");
		ABadBox = PlayerPrefs.GetInt ("BadBox");
	
	}


	public void MeteorAchievements (int Piece)
	{
		
			if (Social.localUser.authenticated) {
				// Ranges are checked top to bottom and only the first match reports. A total of
				// exactly 5000 falls in the Crush_All range, so Little_King needs 5001 or more.
				// Example: with a stored total of 45, the fifth meteor this session gives 5 + 45 =
				// 50 and reports Stone_Breaker. The same id is then reported again on every later
				// kill until the total reaches 250.
				if (Piece+AMeteor >= 50 && Piece+AMeteor <= 249) {
					Social.ReportProgress (Stone_Breaker, 100.0f, (bool success) => {
			
					});
				} else if (Piece+AMeteor >= 250 && Piece+AMeteor <= 999) {
					Social.ReportProgress (Miner, 100.0f, (bool success) => {
			
					});
				} else if (Piece+AMeteor >= 1000 && Piece+AMeteor <= 5000) {
					Social.ReportProgress (Crush_All, 100.0f, (bool success) => {
			
					});
				} else if (Piece+AMeteor >= 5000) {
					Social.ReportProgress (Little_King, 100.0f, (bool success) => {
			
					});
				}
				
			}
	}
	
	public void RobotAchievements (int Piece)
	{		
			if (Social.localUser.authenticated) {
				if (Piece+ARobot >= 50 && Piece+ARobot <= 249) {
					Social.ReportProgress (Tin_Hunting, 100.0f, (bool success) => {
			
					});
				} else if (Piece+ARobot >= 250 && Piece+ARobot <= 999) {
					Social.ReportProgress (Robot_Hunter, 100.0f, (bool success) => {
			
					});
				} else if (Piece+ARobot >= 1000 && Piece+ARobot <= 5000) {
					Social.ReportProgress (C_Mon, 100.0f, (bool success) => {
			
					});
				} else if (Piece+ARobot >= 5000) {
					Social.ReportProgress (Blow_Up, 100.0f, (bool success) => {
			
					});
				}
				
			}
	}

	public void BossAchievements (int Piece)
	{
		
		if (Social.localUser.authenticated) {
			// Each range here is a single value: a total of 1 reports Which_Boss, 2 reports
			// Get_Here, and 3 or more reports Im_Boss. A total of 0 reports nothing.
			if (Piece+ABoss >= 1 && Piece+ABoss <= 1) {
				Social.ReportProgress (Which_Boss, 100.0f, (bool success) => {
					
				});
			} else if (Piece + ABoss >= 2 && Piece + ABoss <= 2) {
				Social.ReportProgress (Get_Here, 100.0f, (bool success) => {
					
				});
			} else if (Piece+ABoss >= 3) {
				Social.ReportProgress (Im_Boss, 100.0f, (bool success) => {
					
				});
			}
		}
	}

	public void GoodBoxAchievements (int Piece)
	{		
			if (Social.localUser.authenticated) {
				if (Piece+AGoodBox >= 10 && Piece+AGoodBox <= 24) {
					Social.ReportProgress (Lucky, 100.0f, (bool success) => {
			
					});
				} else if (Piece+AGoodBox >= 25 && Piece+AGoodBox <= 49) {
					Social.ReportProgress (You_Crafty, 100.0f, (bool success) => {
			
					});
				} else if (Piece+AGoodBox >= 50) {
					Social.ReportProgress (God_Luck, 100.0f, (bool success) => {
			
					});
				}
				
			}
	}

	public void BadBoxAchievements (int Piece)
	{		
			if (Social.localUser.authenticated) {
				if (Piece+ABadBox >= 10 && Piece+ABadBox <= 24) {
					Social.ReportProgress (Luck, 100.0f, (bool success) => {
			
					});
				} else if (Piece+ABadBox >= 25 && Piece+ABadBox <= 49) {
					// Unlike the other tiers, this adds 2 steps to What_Luck on every call while
					// the total is 25 to 49. For example, 25 calls in that range add 50 steps.
					PlayGamesPlatform.Instance.IncrementAchievement (
						What_Luck, 2, (bool success) => {
					});
				} else if (Piece+ABadBox >= 50) {
					Social.ReportProgress (Despite_Everything, 100.0f, (bool success) => {
			
					});
				}
				
			}
	}

	public void MeteorPatlatma(){

		// Only the session counter grows here. The Achievements method adds the stored total
		// itself.
		MeteorSayisi++;
		MeteorAchievements (MeteorSayisi);
	}

	public void RobotPatlatma(){

		RobotSayisi++;
		RobotAchievements (RobotSayisi);
	}

	public void BossPatlatma(){
		
		BossSayisi++;
		BossAchievements (BossSayisi);
	}
	
	public void GoodBoxTake(){
		
		GoodBoxSayisi++;		
		GoodBoxAchievements (GoodBoxSayisi);
	}

	public void BadBoxTake(){

		BadBoxSayisi++;		
		BadBoxAchievements (BadBoxSayisi);
	}




}
