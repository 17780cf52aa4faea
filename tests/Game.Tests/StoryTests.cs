/*
 * Plays the game through its level menu with text commands and checks the results. The commands
 * are clicks, taps, moves, key presses and waits passed to Run, and the checks read the output log
 * in Lines, which objects are active, the health-bar sprites and the saved PlayerPrefs. Play seeds
 * the saved values and opens a scene. Before and StepOn place the Character with Move, and Count
 * matches whole log lines. Fallen is how the tests tell a downed enemy from a standing one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Shooting, the enemies and their health bars, the tutorial, the levels' story, the ending and
/// the achievements, played from the menu by the example's commands.
/// </summary>
public class StoryTests : GameTest {

	// ---- shooting

	/// <summary>The tap's raycast takes the layer mask (-1) as its mask, not as its length, so it
	/// reaches the enemy.</summary>
	[Fact]
	public void TapOnEnemyInSightShootsItWithTheGunUntilItFallsAndIsRemoved () {
		Play (2);
		Before ("TULSGORN");
		GameObject tulsgorn = Find ("TULSGORN");
		Run ("tap TULSGORN");
		// The first tap registers one hit at once, so the bar already shows its first step.
		Assert.Equal ("healthbar_tulsgorn_1hit", Sprite ("healthbar_tulsgorn"));
		Assert.True (Active ("fireMuzzle_Gun"));
		// A second tap 0.1 s after the first still logs only one shot sound, so the gun does not
		// fire again that soon.
		Run ("wait 0.1", "tap TULSGORN", "wait 0.1");
		Assert.Equal (1, Count ("[audio] Audio_Gun_Shot"));
		Assert.False (Active ("fireMuzzle_Gun"));
		// Five more taps, 0.3 s apart, bring the total to six shots; the enemy must stay up
		// between them.
		for (int i = 2; i <= 6; i++) {
			Assert.False (Fallen (tulsgorn));
			Run ("tap TULSGORN", "wait 0.3");
		}
		Assert.Equal (6, Count ("[audio] Audio_Gun_Shot"));
		Assert.False (Fallen (tulsgorn));
		// The sixth shot does not drop the enemy at once; it falls within the next second.
		Run ("wait 1");
		Assert.True (Fallen (tulsgorn));
		Run ("wait 3");
		// Unity's overloaded == makes a destroyed GameObject compare equal to null, so this checks
		// the enemy was removed within the next 3 s.
		Assert.True (tulsgorn == null);
	}

	[Fact]
	public void TapOnEnemyOutOfSightShowsTheGetCloserSign () {
		Play (2);
		// At (360, -30) the player is too far from the enemy, so the tap brings up the sign
		// instead of a shot.
		Run (Move (360, -30), "tap TULSGORN");
		Assert.True (Active ("getClosePicto"));
		Assert.DoesNotContain ("Audio_Gun_Shot", Lines);
		// The sign hides itself within 2.1 s, and no bar sprite was ever set.
		Run ("wait 2.1");
		Assert.False (Active ("getClosePicto"));
		Assert.Null (Sprite ("healthbar_tulsgorn"));
	}

	[Fact]
	public void MinigunWindsUpThenFiresABurstOfFourteenHits () {
		Play (2, ("Weapon_Minigun_Play", "wemip"));
		Before ("TULSGORN");
		GameObject tulsgorn = Find ("TULSGORN");
		// The minigun winds up: 0.2 s after the tap there is no muzzle flash and no bar.
		Run ("tap TULSGORN", "wait 0.2");
		Assert.False (Active ("fireMuzzle_Minigun"));
		Assert.Null (Sprite ("healthbar_tulsgorn"));
		// At 0.35 s the burst has begun and the bar already shows the kill step, although the
		// enemy is still standing.
		Run ("wait 0.15");
		Assert.True (Active ("fireMuzzle_Minigun"));
		Assert.Equal ("healthbar_tulsgorn_6hit", Sprite ("healthbar_tulsgorn"));
		Run ("wait 1.1");
		Assert.Equal (14, Count ("[audio] Audio_HitScream_EnemyTulsgorn"));
		Assert.False (Fallen (tulsgorn));
		Run ("wait 1.2");
		Assert.True (Fallen (tulsgorn));
		Run ("wait 0.7");
		Assert.False (Active ("fireMuzzle_Minigun"));
	}

	[Fact]
	public void OneShotTargetFallsOnTheFirstTap () {
		// Tutorial_Done skips the level's intro so the target can be reached at once.
		Play (1, ("Tutorial_Done", "TD"));
		Before ("enemy_1shot");
		// Two taps on the target give only one "strzelam 1s" log line.
		Run ("tap enemy_1shot", "tap enemy_1shot");
		Assert.Equal (1, Count ("[log] strzelam 1s"));
		Assert.True (Active ("fireMuzzle"));
		Run ("wait 0.6");
		Assert.False (Active ("fireMuzzle"));
		Assert.DoesNotContain ("[error]", Lines);
	}

	/// <summary>
	/// Each enemy takes a number of shots per weapon (ShootEnemy.CheckEnemy, CheckWeapon); its bar
	/// steps per weapon, shows 6hit on the kill, fades and goes; the enemy falls and is removed.
	/// </summary>
	[Theory]
	[InlineData (2, "Rifle", null, "TULSGORN", 3, "healthbar_tulsgorn_2hit")]
	[InlineData (2, "Howitzer", null, "TULSGORN", 1, "healthbar_tulsgorn_6hit")]
	[InlineData (2, "Shotgun", "testSpawner", "PIRATE_RAGDOLL", 4, "healthbar_pirate_3hit")]
	[InlineData (2, "Rifle", "spawnEnemy", "PIRATE_BOSS_RAGDOLL", 6, "healthbar_pirateboss_2hit")]
	[InlineData (2, "Shotgun", "spawn4arkhans", "ARKHAN", 1, "healthbar_arkhan_6hit")]
	[InlineData (6, "Minigun", null, "BOSS_RAGDOLL", 2, "healthbar_boss_2hit")]
	public void ShotsAndBarStepsPerEnemyAndWeapon (int scene, string weapon, string spawn, string enemy, int shots, string firstStep) {
		// Stores the weapon's key before the scene opens; the value is not read by the test.
		Play (scene, ("Weapon_" + weapon + "_Play", "x"));
		if (spawn != null) {
			StepOn (spawn);
		}
		GameObject target = Find (enemy);
		// Cuts the step's suffix after the last underscore: "healthbar_tulsgorn_2hit" gives
		// "healthbar_tulsgorn", and so the bar object "GUI_healthbar_tulsgorn".
		string image = firstStep.Substring (0, firstStep.LastIndexOf ('_'));
		// Holds the bar before any shot so its destruction can be seen later through Unity's null
		// comparison.
		GameObject bar = Find ("GUI_" + image);
		Before (enemy);
		for (int i = 1; i <= shots; i++) {
			Run ("tap " + enemy, "wait 0.5");
			if (i == 1) {
				Assert.Equal (firstStep, Sprite (image));
			}
			if (i == shots) {
				Assert.Equal (image + "_6hit", Sprite (image));
			}
			// The minigun's longer burst needs 3 s to play out; the other weapons need 1.1 s.
			Run (weapon == "Minigun" ? "wait 3" : "wait 1.1");
			// The enemy must stand after every shot before the last and fall on the last one.
			Assert.Equal (i == shots, Fallen (target));
		}
		// Five seconds after the kill both the enemy and its bar must be destroyed.
		Run ("wait 5");
		Assert.True (target == null);
		Assert.True (bar == null);
	}

	// ---- enemy health bars

	[Fact]
	public void HitEnemysBarHidesTheOthersThenFadesAndGoesOnTheKill () {
		Play (2);
		StepOn ("testSpawner");
		// Brings the pirate close to Tulsgorn, so both bars can be shown at the same time.
		Run ("move PIRATE_RAGDOLL 368 0 2");
		Before ("TULSGORN");
		Assert.True (Active ("_healthbar_tulsgorn"));
		Assert.True (Active ("_healthbar_pirate"));
		// The first hit on Tulsgorn hides the other enemy's bar.
		Run ("tap TULSGORN");
		Assert.False (Active ("_healthbar_pirate"));
		for (int i = 2; i <= 6; i++) {
			Run ("wait 0.3", "tap TULSGORN");
		}
		Assert.Equal ("healthbar_tulsgorn_6hit", Sprite ("healthbar_tulsgorn"));
		Run ("wait 0.5");
		// Half a second after the sixth hit the bar is partway through its fade.
		Assert.InRange (Get<CanvasGroup> ("GUI_healthbar_tulsgorn").alpha, 0.3f, 0.7f);
		Assert.False (Active ("_healthbar_pirate"));
		Run ("wait 0.7");
		// By 1.2 s the bar is destroyed and the pirate's bar is back.
		Assert.Null (Host.Find ("GUI_healthbar_tulsgorn"));
		Assert.True (Active ("_healthbar_pirate"));
	}

	// ---- enemies

	[Fact]
	public void EnemyInSightShootsTheCameraTakesTheFightViewAndThePlayerTurnsToTheHit () {
		Play (2);
		// The explore view puts the camera at height 1.6, checked to two decimals.
		Assert.Equal (1.6f, CameraY (), 2);
		Before ("TULSGORN");
		Run ("wait 1.2");
		// Within 1.2 s of the player standing before Tulsgorn, it fires at least twice and the
		// player's bar takes its first step.
		Assert.True (Count ("[audio] Audio_Shotgun_Shot_Tulsgorn") >= 2);
		Assert.Equal ("healthbar_1hit", Sprite ("healthbar"));
		Assert.True (Active ("_shootmode"));
		Assert.Equal (1.7f, CameraY (), 2);
		Run ("tap TULSGORN", "wait 0.3");
		// From (363, -8) the enemy at (360, 0) lies at yaw -20.6.
		Assert.Equal (339.4f, Find ("Character").transform.eulerAngles.y, 0);
		// Stepping away to (363, -30) leaves the fight view within a second, and the camera drops
		// back to 1.6.
		Run (Move (363, -30), "wait 1");
		Assert.False (Active ("_shootmode"));
		Assert.Equal (1.6f, CameraY (), 2);
	}

	/// <summary>By type: Tulsgorn melees up close, pirates keep shooting, the pirate boss dodges
	/// and shoots, Arkhan runs at the player and melees, the boss's shells hit unless the obstacle
	/// stops them.</summary>
	[Theory]
	[InlineData (2, null, "TULSGORN", 0, -1.5f, 1, "[audio] Audio_Melee_Tulsgorn", null)]
	[InlineData (2, "testSpawner", "PIRATE_RAGDOLL", 0, -1.5f, 1, "[audio] Audio_Shot_Pirate", "[audio] Audio_Melee_Tulsgorn")]
	[InlineData (2, "spawnEnemy", "PIRATE_BOSS_RAGDOLL", 0, -8, 2, "[audio] Audio_Shot_PirateBoss", null)]
	[InlineData (2, "spawn4arkhans", "ARKHAN", 0, -12, 3, "[audio] Audio_Melee_Tulsgorn", null)]
	[InlineData (6, null, "BOSS_RAGDOLL", -20, 0, 2, "[active] obstacleHitParticle on", "[audio] Audio_HitScream_Maze")]
	[InlineData (6, null, "BOSS_RAGDOLL", 15, 0, 2, "[audio] Audio_HitScream_Maze", "[active] obstacleHitParticle on")]
	public void EnemiesFightByType (int scene, string spawn, string enemy, float dx, float dz, float wait, string line, string absent) {
		Play (scene);
		if (spawn != null) {
			StepOn (spawn);
		}
		Vector3 p = Find (enemy).transform.position;
		// Offsets are from the enemy's position. For the boss, 20 to the left puts the obstacle in
		// the way, so the particle shows and no scream sounds; 15 to the right gives the opposite.
		Run (Move (p.x + dx, p.z + dz), Wait (wait));
		Assert.Contains (line, Lines);
		if (absent != null) {
			// Where it is given, absent rules out the other outcome, such as Tulsgorn's melee
			// while the pirate keeps shooting.
			Assert.DoesNotContain (absent, Lines);
		}
	}

	// ---- tutorial

	[Fact]
	public void FirstRunTypesTheIntroLandsThePlayerPausesOnSignsAndEndsInLevel1 () {
		// Start with no saved values is a first run, so the intro plays.
		Start ();
		Run ("click GUIscript2 Loadtestlevel 1", "wait 3");
		int typed = Get<Text> ("TextTyper").text.Length;
		// After 3 s the intro text is only partly typed, between 5 and 20 characters.
		Assert.InRange (typed, 5, 20);
		Assert.False (Active ("Character"));
		Run ("wait 11");
		Assert.Equal ("SOMEWHERE IN THE DESERT...", Get<Text> ("TextTyper").text);
		Assert.False (Active ("typingScreen"));
		Assert.True (Active ("Character") && Active ("first_infographic") && Active ("OnScreenGUI"));
		StepOn ("trigger_tutorial");
		// Moving to the origin steps off the trigger before the next one is checked.
		Run (Move (0, 0));
		Assert.True (Active ("tutorial_graphics"));
		Assert.True (PlayerPrefs.HasKey ("Tutorial_Done"));
		StepOn ("trigger_tutorial_ATTACK");
		Run ("wait 1");
		Assert.True (Active ("tutorial_graphic_attack"));
		// The attack sign pauses the game until UnpauseAfterTutAttack is clicked.
		Assert.Equal (0f, Time.timeScale);
		Run ("click trigger_tutorial_ATTACK UnpauseAfterTutAttack");
		Assert.Equal (1f, Time.timeScale);
		StepOn ("trigger_firstLevel");
		Run ("wait 0.2");
		Assert.Equal ("level1", Application.loadedLevelName);
		// Reaching level 1 saves the first level's score key and reports the tutorial achievement.
		Assert.True (PlayerPrefs.HasKey ("0HScoreStringLevel0"));
		Assert.Contains ("[achievement] achievement_tutorial_finished 100", Lines);
	}

	[Fact]
	public void LaterRunsSkipTheTutorialIntro () {
		Play (1, ("Tutorial_Done", "TD"));
		Assert.True (Active ("Character") && Active ("Main Camera") && Active ("OnScreenGUI"));
		// None of the intro's objects are active, and the typer already holds its full text.
		Assert.False (Active ("typingScreen") || Active ("AH") || Active ("trigger_tutorial"));
		Assert.Equal ("SOMEWHERE IN THE DESERT...", Get<Text> ("TextTyper").text);
	}

	/// <summary>Tutorial signs that come once per install: each saves its key, and the next run
	/// hides its trigger.</summary>
	[Theory]
	[InlineData ("trigger_congrats_info", 0.1f, "[achievement] achievement_secret1_unlocked 100", "Congrats_HiddenGold")]
	[InlineData ("enemy_zoom_cam", 0.1f, "[active] CameraPath_enemy on", "Enemy_Zoom")]
	[InlineData ("trigger_gold_movie", 10.3f, "[active] StoryTextUI on", "Gold_Movie")]
	public void TutorialSignsComeOncePerInstall (string trigger, float wait, string line, string key) {
		Play (1, ("Tutorial_Done", "TD"));
		StepOn (trigger);
		Run (Wait (wait));
		Assert.Contains (line, Lines);
		Assert.True (PlayerPrefs.HasKey (key));
		Run ("click GUIscript2 LoadTheSameLevel", "wait 0.2");
		// Passes if the trigger is either destroyed or inactive after the reload.
		Assert.False (Host.Find (trigger) != null && Active (trigger));
	}

	/// <summary>An enemy stepping into the zoom's trigger while it plays lets it finish.</summary>
	[Fact]
	public void EnemyZoomGivesTheControlsBackAfterItsTime () {
		Play (1, ("Tutorial_Done", "TD"));
		enemyCameraZoom zoom = Get<enemyCameraZoom> ("enemy_zoom_cam");
		StepOn ("enemy_zoom_cam");
		Vector3 p = zoom.transform.position;
		// Invariant formatting keeps a dot as the decimal separator in the command in any culture;
		// this puts Tulsgorn one unit beside the zoom trigger while the zoom plays.
		Run (FormattableString.Invariant ($"move TULSGORN {p.x + 1} 0 {p.z}"), "wait 5");
		// After 5 s the on-screen controls are back, the zoom camera component is off and the
		// trigger is gone.
		Assert.True (zoom.OnScreenGUI2.activeSelf && !zoom.CamF_zoom_enemy.enabled);
		Assert.Null (Host.Find ("enemy_zoom_cam"));
	}

	[Fact]
	public void KillingTheTutorialMercenaryShowsBetterGunsAndReportsItOnce () {
		Play (1, ("Tutorial_Done", "TD"));
		Before ("TULSGORN");
		// Six taps 0.3 s apart kill the tutorial mercenary.
		for (int i = 1; i <= 6; i++) {
			Run ("tap TULSGORN", "wait 0.3");
		}
		Run ("wait 4");
		// Exactly one report, even though the kill plays out over the next 4 s.
		Assert.Equal (1, Count ("[achievement] achievement_killed_mercenary 100"));
		Assert.True (Active ("infografBetterGuns"));
		Assert.True (PlayerPrefs.HasKey ("Tutorial_infoAboutGuns"));
		Run ("click GUIscript2 LoadTheSameLevel", "wait 0.2");
		Assert.Null (Host.Find ("infografAfterKill"));
	}

	// ---- story triggers

	[Fact]
	public void LevelOneCutsceneRunsArthurOncePerInstall () {
		Play (2);
		StepOn ("trigger_cutscenes");
		// The cutscene takes over at once: Arthur and the camera path show and the controls hide.
		Assert.True (Active ("Arthur") && Active ("cutsceneCamPath"));
		Assert.False (Active ("OnScreenGUI"));
		Run ("wait 3.5");
		Assert.True (Active ("arthurInfo"));
		Assert.Equal (0f, Time.timeScale);
		// Clicking TimeStartArthur resumes time, and within 2 s the controls return with Arthur
		// between x 121 and 179.
		Run ("click trigger_cutscenes TimeStartArthur", "wait 2");
		Assert.True (Active ("OnScreenGUI"));
		Assert.InRange (Find ("Arthur").transform.position.x, 121f, 179f);
		// Twelve seconds later Arthur is gone and the dynamite object for level 5 is active.
		Run ("wait 12");
		Assert.True (Active ("ArthurDynamitesLvl5"));
		Assert.Null (Host.Find ("Arthur"));
		Assert.True (PlayerPrefs.HasKey ("Start_Cutscene_lvl1"));
		Run ("click GUIscript2 LoadTheSameLevel", "wait 0.2");
		Assert.Null (Host.Find ("trigger_cutscenes"));
		Assert.False (Active ("Arthur"));
	}

	[Theory]
	[InlineData (3, "trigger_cutscenes_lvl2", 0.1f, "cutsceneGold", "Start_Cutscene_lvl2")]
	[InlineData (4, "trigger_cutscenes_lvl3", 2.1f, "arthurInfo", "Start_Cutscene_lvl3")]
	[InlineData (5, "trigger_cutscenes_lvl4", 2.1f, "arthurInfo", "Start_Cutscene_lvl4")]
	[InlineData (6, "trigger_cutscenes_lvl5", 2.1f, "lvl5_infospeech", "Start_Cutscene_lvl5")]
	public void LevelCutscenesPlayOncePerInstall (int scene, string trigger, float wait, string shown, string key) {
		Play (scene);
		StepOn (trigger);
		// Level 2's sign shows almost at once; the others need 2.1 s.
		Run (Wait (wait));
		Assert.True (Active (shown));
		Assert.False (Active ("OnScreenGUI"));
		Assert.True (PlayerPrefs.HasKey (key));
		Run ("click GUIscript2 LoadTheSameLevel", "wait 0.2");
		Assert.Null (Host.Find (trigger));
		// On the reload the controls and the location typer are active from the start, since the
		// cutscene no longer runs.
		Assert.True (Active ("OnScreenGUI") && Active ("textTyperLocations"));
	}

	[Fact]
	public void LevelStartTypesTheLocationThenFadesIt () {
		Play (2);
		// Typing has started but is not finished when the scene opens.
		Assert.StartsWith ("L", Get<Text> ("textTyperLocations").text);
		Run ("wait 0.3");
		Assert.Equal ("LEVEL 1", Get<Text> ("textTyperLocations").text);
		Run ("wait 1.3");
		// 1.6 s in, the typed location is partway through fading.
		Assert.InRange (Get<CanvasGroup> ("textTyperLocations").alpha, 0.2f, 0.8f);
		Run ("wait 1.5");
		Assert.Null (Host.Find ("textTyperLocations"));
	}

	/// <summary>Enemies that appear, the siren, the mine, the tank blown up and landing, sounds
	/// played once by the trigger's name, Arthur's run in level 5, a dynamite's fading sign.</summary>
	[Theory]
	[InlineData (2, "testSpawner", 0.9f, "[active] PIRATE_RAGDOLL on", true)]
	[InlineData (2, "spawnEnemy", 0.1f, "[active] PIRATE_BOSS_RAGDOLL on", true)]
	[InlineData (2, "spawn4arkhans", 0.1f, "[active] ARKHAN on", true)]
	[InlineData (2, "turnArkhanMountain", 8.5f, "[active] arkhanMountain on", true)]
	[InlineData (2, "landMine", 1.4f, "[active] landmineObject on", true)]
	[InlineData (2, "tank", 3f, "[audio] hitGround", false)]
	[InlineData (2, "playAudioBird", 0.1f, "[audio] playAudioBird_clip", true)]
	[InlineData (2, "playAudioHorrorGate", 0.1f, "[audio] playAudioHorrorGate_clip", true)]
	[InlineData (2, "Audio Source_TURNaround", 1.8f, "[audio] Audio Source_TURNaround_clip", true)]
	[InlineData (2, "Audio Source_dynamiteDistance", 4.2f, "[audio] Audio Source_dynamiteDistance_clip", true)]
	[InlineData (2, "playAudioAtPoint", 0.1f, "[audio] playAudioAtPoint_clip", true)]
	[InlineData (6, "spawnArthurlvl5", 0.2f, "[active] Arthur on", true)]
	[InlineData (2, "dynamite_level1", 2.6f, "[active] infoGraf off", true)]
	public void StoryTriggersFireWhenThePlayerStepsIn (int scene, string trigger, float wait, string line, bool gone) {
		Play (scene);
		StepOn (trigger);
		Run (Wait (wait));
		Assert.Contains (line, Lines);
		// Every trigger except the tank is destroyed once it fires.
		Assert.Equal (gone, Host.Find (trigger) == null);
	}

	/// <summary>Level 4's boss cutscene also raises the terrain's basemap distance until it ends.</summary>
	[Fact]
	public void BossCutsceneShowsTheBossAndItsTalkUntilSwitchedOff () {
		// Quality_Good is set before the scene opens; the test then expects a basemap distance of
		// 40 at the start.
		Play (5, ("Quality_Good", "qg"));
		Terrain terrain = Get<Terrain> ("Terrain");
		Assert.Equal (40, terrain.basemapDistance);
		StepOn ("trigger_BossCutscene");
		// The raised distance of 150 lasts only while the cutscene runs; SwitchOffCutscene
		// restores 40.
		Assert.Equal (150, terrain.basemapDistance);
		Assert.Contains ("[audio] monsterRoar", Lines);
		Assert.True (Active ("bossObj") && Active ("cutsceneCamPath"));
		Assert.False (Active ("OnScreenGUI"));
		Run ("click trigger_BossCutscene ShowBossTalkLVL4", "wait 1");
		Assert.True (Active ("bossSpeech"));
		Assert.Equal (0f, Time.timeScale);
		// UnpauseBoss restores the time scale and SwitchOffCutscene ends the cutscene; both are
		// clicked before the checks below.
		Run ("click trigger_BossCutscene UnpauseBoss", "click trigger_BossCutscene SwitchOffCutscene");
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (40, terrain.basemapDistance);
		Assert.False (Active ("bossObj"));
		Assert.True (Active ("OnScreenGUI"));
		Assert.Null (Host.Find ("trigger_BossCutscene"));
	}

	[Fact]
	public void Level5BossSpeechEndsWithTheLocationTyped () {
		Play (6);
		Assert.False (Active ("textTyperLocations"));
		StepOn ("trigger_cutscenes_lvl5");
		// The boss speech takes the main camera until EndOfBossSpeech is clicked.
		Assert.False (Active ("Main Camera"));
		Run ("wait 2.1", "click trigger_cutscenes_lvl5 EndOfBossSpeech");
		Assert.True (Active ("Main Camera") && Active ("OnScreenGUI") && Active ("pathCamera"));
		Assert.False (Active ("cameraStart"));
		Assert.Null (Host.Find ("trigger_cutscenes_lvl5"));
		// Right after the speech the location typer has typed only 1 to 3 characters.
		Assert.InRange (Get<Text> ("textTyperLocations").text.Length, 1, 3);
		Run ("wait 0.3");
		Assert.Equal ("LEVEL 5", Get<Text> ("textTyperLocations").text);
	}

	// ---- ending

	/// <summary>A first ending pays 1000 gold and reports its two achievements; a later one
	/// neither.</summary>
	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void AfterTheBossTheVaultIsBlownTheTruckLeavesAndTheEndPaysOnce (bool endedBefore) {
		// The Howitzer key is seeded in both cases.
		var saved = new List<(string, object)> { ("Weapon_Howitzer_Play", "wehop") };
		if (endedBefore) {
			// A score of 7 tells a later ending apart: it must stay at 7, while a first ending
			// must leave 1000.
			saved.AddRange (new (string, object)[] { ("1000GoldEndGame", "eg"), ("Ach_boom", "abo"), ("Ach_gold", "aggo"), ("SaveTotalScore", 7) });
		}
		Play (6, saved.ToArray ());
		Before ("BOSS_RAGDOLL");
		Run ("tap BOSS_RAGDOLL");
		// Right after the first tap the boss's bar is not set yet; it shows the first step 1.5 s
		// later.
		Assert.Null (Sprite ("healthbar_boss"));
		Run ("wait 1.5");
		Assert.Equal ("healthbar_boss_1hit", Sprite ("healthbar_boss"));
		// Three more taps, four in all, bring the bar to its kill step.
		for (int i = 2; i <= 4; i++) {
			Run ("tap BOSS_RAGDOLL", "wait 1.5");
		}
		Assert.Equal ("healthbar_boss_6hit", Sprite ("healthbar_boss"));
		// The light spot turns on only within 2 s after the kill.
		Assert.False (Active ("lightSpot"));
		Run ("wait 2");
		Assert.True (Active ("lightSpot"));
		// The three targets are stepped on in order: the final target, the vault, then the
		// collection point.
		StepOn ("TARGET_1_final");
		StepOn ("TARGET_2_vault");
		Run ("wait 4");
		Assert.True (Active ("explosive6") && Active ("objAlarm"));
		// After the vault is blown, its door collider is a trigger.
		Assert.True (Get<BoxCollider> ("vaultDoor").isTrigger);
		StepOn ("TARGET_3_collect");
		Run ("wait 3.2");
		Assert.True (Active ("goldInTruck") && !Active ("goldInVault"));
		// Collecting the gold puts the Character under the truck.
		Assert.Equal ("truck", Find ("Character").transform.parent.name);
		// After StartTruckMove and 16.2 s, the end popup is shown and the truck is past x 2090.
		Run ("click TARGET_3_collect StartTruckMove", "wait 16.2");
		Assert.True (Active ("endMenuPopup"));
		Assert.True (Find ("truck").transform.position.x > 2090);
		Assert.Equal (endedBefore ? 7 : 1000, PlayerPrefs.GetInt ("SaveTotalScore"));
		Assert.Equal (endedBefore ? 0 : 1, Count ("[achievement] achievement_boom 100"));
		Assert.Equal (endedBefore ? 0 : 1, Count ("[achievement] achievement_gold 100"));
	}

	// ---- achievements

	[Theory]
	[InlineData ("love", "achievement_love_dynamites", "Ach_Love_Dyna")]
	[InlineData ("mechanic", "achievement_mechanic", "Ach_Mechanic")]
	[InlineData ("mines", "achievement_mines", "Ach_Mines")]
	[InlineData ("gotTime", "achievement_got_time", "Ach_GotTime")]
	[InlineData ("secret2", "achievement_secret2", "Ach_Secret2")]
	public void AchievementTriggersReportOncePerInstall (string name, string id, string key) {
		Play (2);
		StepOn ("achievementTrig_" + name);
		// Stepping off to the origin and back on checks that a second entry reports nothing more.
		Run (Move (0, 0));
		StepOn ("achievementTrig_" + name);
		Assert.True (PlayerPrefs.HasKey (key));
		Run ("click GUIscript2 LoadTheSameLevel", "wait 0.2");
		// The trigger is entered once more after a reload, and the log must still hold exactly one
		// report.
		StepOn ("achievementTrig_" + name);
		Assert.Equal (1, Count ("[achievement] " + id + " 100"));
	}

	// ---- Helpers

	/// <summary>Starts with saved values as an earlier run left them (the level unlocked) and opens
	/// the scene from the menu's level button.</summary>
	void Play (int scene, params (string key, object value)[] prefs) {
		// Copies the caller's values so the unlock key can be appended.
		var saved = prefs.ToList ();
		if (scene > 2) {
			// For scene 6 this adds "0HScoreStringLevel4"; scenes 1 and 2 add nothing.
			saved.Add (("0HScoreStringLevel" + (scene - 2), ""));
		}
		Start (saved.ToArray ());
		// The menu's level button opens the scene, and 0.2 s is allowed for it to load.
		Run ("click GUIscript2 Loadtestlevel " + scene, "wait 0.2");
		// Engine.SceneNames maps the button's scene number to the name that must be loaded.
		Assert.Equal (Engine.SceneNames[scene], Application.loadedLevelName);
	}

	/// <summary>Puts the player 8 before the enemy, a little to its side, looking at it; before
	/// the boss, behind the obstacle that stops its shells, turned to it with the right arrow.</summary>
	void Before (string enemy) {
		Vector3 p = Find (enemy).transform.position;
		if (enemy == "BOSS_RAGDOLL") {
			// For the boss the player stands 20 to its left and holds PointerL2 for 0.75 s to
			// turn.
			Run (Move (p.x - 20, p.z), "press PointerL2", "wait 0.75", "release PointerL2");
		} else {
			// For an enemy at (360, 0) this puts the player at (363, -8).
			Run (Move (p.x + 3, p.z - 8));
		}
		// Every placement ends with a half-second wait before the caller's next command.
		Run ("wait 0.5");
	}

	void StepOn (string name) {
		// Moves the Character onto the object's x and z; the height is always 0.
		Vector3 p = Find (name).transform.position;
		Run (Move (p.x, p.z));
	}

	static string Move (float x, float z) {
		// Invariant formatting keeps a dot decimal separator, so 363.5 does not become "363,5" in
		// other cultures.
		return FormattableString.Invariant ($"move Character {x} 0 {z}");
	}

	static string Wait (float seconds) {
		return FormattableString.Invariant ($"wait {seconds}");
	}

	static float CameraY () {
		// The camera's height tells the explore view (1.6) from the fight view (1.7).
		return Find ("Main Camera").transform.position.y;
	}

	/// <summary>Fallen: Tulsgorn and Arkhan lie in their blood, the others go ragdoll.</summary>
	static bool Fallen (GameObject enemy) {
		// The enemy needs an Animation component, or .enabled is read on null. Only direct
		// children of the enemy are searched for an active object named with the "_blood" suffix.
		return !enemy.GetComponent<Animation> ().enabled || Engine.Objects.Any (o => o.transform.parent == enemy.transform
			&& o.name.EndsWith ("_blood") && o.activeSelf);
	}

	int Count (string line) {
		// Only whole lines count: trailing whitespace such as '\r' is trimmed, and the line must
		// equal the text exactly, so a prefix does not match.
		return Lines.Split ('\n').Count (l => l.TrimEnd () == line);
	}
}
