using UnityEngine;

/// <summary>
/// Achievements: each one is reported at 100% to the social platform. Most are reached by
/// SendMessage, so the method names must stay as the senders write them.
/// </summary>
public class GPautentication : MonoBehaviour {

	const string RifleUnlocked = "achievement_rifle_unlocked";
	const string ShotgunUnlocked = "achievement_shotgun_unlocked";
	const string MinigunUnlocked = "achievement_minigun_unlocked";
	const string HowitzerUnlocked = "achievement_howitzer_unlocked";
	const string LoveDynamites = "achievement_love_dynamites";
	const string Mechanic = "achievement_mechanic";
	const string Mines = "achievement_mines";
	const string GotTime = "achievement_got_time";
	const string Secret1Unlocked = "achievement_secret1_unlocked";
	const string Secret2 = "achievement_secret2";
	const string Boom = "achievement_boom";
	const string Gold = "achievement_gold";
	const string KilledMercenary = "achievement_killed_mercenary";
	const string TutorialFinished = "achievement_tutorial_finished";
	const string Level1Finished = "achievement_level1_finished";
	const string Level2Finished = "achievement_level2_finished";
	const string Level3Finished = "achievement_level3_finished";
	const string Level4Finished = "achievement_level4_finished";
	const string Level5Finished = "achievement_level5_finished";

	// By scene index: 0 is the menu, 1 the tutorial, 2 to 6 the levels.
	static readonly string[] levelFinished = { null, TutorialFinished, Level1Finished, Level2Finished, Level3Finished, Level4Finished, Level5Finished };

	public void Achievement_Rifle_Unlocked () {
		ReportAchievement (RifleUnlocked);
	}

	public void Achievement_Shotgun_Unlocked () {
		ReportAchievement (ShotgunUnlocked);
	}

	public void Achievement_Minigun_Unlocked () {
		ReportAchievement (MinigunUnlocked);
	}

	public void Achievement_Howitzer_Unlocked () {
		ReportAchievement (HowitzerUnlocked);
	}

	public void Achievement_Love_Dynamites () {
		ReportAchievement (LoveDynamites);
	}

	public void Achievement_Mechanic () {
		ReportAchievement (Mechanic);
	}

	public void Achievement_Mines () {
		ReportAchievement (Mines);
	}

	public void Achievement_GotTime () {
		ReportAchievement (GotTime);
	}

	public void Achievement_Secret1_Unlocked () {
		ReportAchievement (Secret1Unlocked);
	}

	public void Achievement_Secret2 () {
		ReportAchievement (Secret2);
	}

	public void Achievement_boom () {
		ReportAchievement (Boom);
	}

	public void Achievement_gold () {
		ReportAchievement (Gold);
	}

	public void Achievement_Killed_Mercenary () {
		ReportAchievement (KilledMercenary);
	}

	/// <summary>
	/// Sent as the level ends, before the next scene is loaded, so the loaded level is the one
	/// just finished.
	/// </summary>
	public void UpdateLevelAchievementsEndLevel () {
		int level = Application.loadedLevel;
		ReportAchievement (levelFinished [level]);
	}

	void ReportAchievement (string id) {
		Social.ReportProgress (id, 100, (bool success) => {
			if (!success) {
				Debug.Log ("Achievement not reported: " + id);
			}
		});
	}
}
