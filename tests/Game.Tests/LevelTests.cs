/*
 * Each test starts from saved values as an earlier run would leave them, opens a level through the
 * menu's level button, then plays it with typed commands: it moves objects, clicks methods, waits
 * game time, and checks objects, sprites, saved values and the engine's printed lines. The Level
 * helpers build the saved keys that unlock a level. Pick, Die and X turn an object's name into a
 * walk, a series of hits or a position. Lives and Gold read the saved counters that most checks
 * compare. The base constructor resets the engine and static fields before each test, and tests
 * run one at a time.
 */
using System;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Playing a level: gold, dynamite and score; damage, death and lives; moving; radar; map; level
/// timer; the small components.
/// </summary>
public class LevelTests : GameTest {

	/// <summary>
	/// Starts after a run that finished the tutorial and the levels before this one, with more
	/// saved values, and presses the menu's button of that level (scene 1 + level).
	/// </summary>
	void Level (int level, params (string, object)[] prefs) {
		// Tutorial_Done, level 0's high-score key, and one empty-string key for each level from 1
		// to level-1. For level 3 that gives keys for levels 0, 1 and 2. For level 1 the range is
		// empty, so only level 0's key is set. The level must be at least 1, since
		// Enumerable.Range throws for a negative count.
		var earlier = new (string, object)[] { ("Tutorial_Done", "TD"), ("0HScoreStringLevel0", "hscorel0") }
			.Concat (Enumerable.Range (1, level - 1).Select (i => ("0HScoreStringLevel" + i, (object)"")));
		// The test's own values come after the earlier ones, so a value for the same key is
		// written last and wins.
		Start (earlier.Concat (prefs).ToArray ());
		// The menu's level button takes the scene number, one above the level, so level 1 is scene
		// 2. The one-second wait comes before any check of the level.
		Run ("click GUIscript2 Loadtestlevel " + (level + 1), "wait 1");
	}

	/// <summary>
	/// Level 1 with the given saved values, the form most tests use.
	/// </summary>
	void Level (params (string, object)[] prefs) {
		Level (1, prefs);
	}

	/// <summary>Walks the player onto an object and back to the start.</summary>
	void Pick (string name) {
		// Goes to the object's x with y and z at zero, then back to the origin. The position is
		// read when the call is made, so Find fails the test if the object is already gone.
		Run ("move Character " + X (name) + " 0 0", "move Character 0 0 0");
	}

	/// <summary>
	/// Pick and the weapon test move along x alone, so only the x coordinate is read.
	/// </summary>
	static float X (string name) {
		return Find (name).transform.position.x;
	}

	/// <summary>Twelve enemy shots of half a point, then the fall.</summary>
	void Die () {
		// The health-bar test shows that the twelfth Maze_Hit takes a life. The two-second wait
		// lets the fall finish before lives are read.
		for (int i = 0; i < 12; i++) {
			Run ("click Character Maze_Hit");
		}
		Run ("wait 2");
	}

	/// <summary>
	/// The saved lives count. In these tests -1 stands for no lives left, which keeps a level from
	/// starting (see LivesAfterADeath).
	/// </summary>
	static int Lives { get { return PlayerPrefs.GetInt ("LivesNumber"); } }

	static bool Playing (string name, string clip) {
		return Get<Animation> (name).IsPlaying (clip);
	}

	/// <summary>
	/// Positions reached by moving over frames are compared within 0.01 units, not exactly.
	/// </summary>
	static void Near (Vector3 expected, Vector3 actual) {
		Assert.True (Vector3.Distance (expected, actual) < 0.01f, expected + " != " + actual);
	}

	// ---- Gold

	[Fact]
	public void GoldAndDynamitePickedUpAreCountedAndStayGoneOnTheNextRun () {
		Level ();
		Pick ("dynamite_level1");
		Pick ("goldbar_level1_1");
		Pick ("hiddengold_level1");
		// Half a second after being taken, a bar has flown above y 10. By three seconds it is
		// destroyed.
		Run ("wait 0.5");
		Assert.True (Find ("goldbar_level1_1").transform.position.y > 10);
		Run ("wait 2.5");
		Assert.True (Host.Find ("goldbar_level1_1") == null);
		// The dynamite is counted apart in Dynamite_Count. The two gold items add up to 11 on the
		// counter and in the saved total.
		Assert.Equal ("11", Get<Text> ("DisplayCounter").text);
		Assert.Equal (11, Gold);
		// Goldbars_Sum_L2 counts both picked gold items, the bar and the hidden gold, for scene 2,
		// which is level 1.
		Assert.Equal (2, PlayerPrefs.GetInt ("Goldbars_Sum_L2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Dynamite_Count"));

		// After a trip to the menu and a reload, the three taken objects stay gone. The untouched
		// goldbar_level1_2 is still there, and the counter still shows 11.
		Run ("click GUIscript2 GoToMainMenu", "wait 1", "click GUIscript2 Loadtestlevel 2", "wait 1");
		Assert.Equal (new [] { false, false, false, true },
			new [] { "goldbar_level1_1", "hiddengold_level1", "dynamite_level1", "goldbar_level1_2" }.Select (n => Host.Find (n) != null));
		Assert.Equal ("11", Get<Text> ("DisplayCounter").text);

		// Two overlapping bars: the one taken is the one scored, even when the player leaves the
		// other one's trigger first.
		float x = X ("goldbar_level1_2");
		// Bar 3 is placed one unit past bar 2. Stopping halfway puts the player inside both
		// triggers, and walking back to x-1 leaves them. FormattableString.Invariant writes the
		// decimal point as a dot in any culture. The sum rising from 2 to 3 shows that only one
		// bar counted.
		Run (FormattableString.Invariant ($"move goldbar_level1_3 {x + 1} 0 0"),
			FormattableString.Invariant ($"move Character {x + 0.5f} 0 0"),
			FormattableString.Invariant ($"move Character {x - 1} 0 0"), "wait 3");
		Assert.True (Host.Find ("goldbar_level1_2") == null && Host.Find ("goldbar_level1_3") != null);
		Assert.Equal (3, PlayerPrefs.GetInt ("Goldbars_Sum_L2"));
	}

	[Fact]
	public void TheEndOfTheGamePays1000AndTheMenuShowsItOnce () {
		// Level 5 starts with 7 gold saved, so the 1000 paid shows as 1007. The truck is started
		// by clicking the target's own method after the player stands on it.
		Level (5, ("SaveTotalScore", 7));
		Run ("move Character " + X ("TARGET_3_collect") + " 0 0", "wait 3", "click TARGET_3_collect StartTruckMove", "wait 16.5");
		Assert.True (Active ("endMenuPopup"));
		Assert.Equal (1007, Gold);
		Run ("click GUIscript2 GoToMainMenu", "wait 1");
		// The 1000-gold popup shows on the first return to the menu. A second trip hides it and
		// adds no more gold.
		Assert.True (Active ("popup_1000gold"));
		Run ("click GUIscript2 Loadtestlevel 2", "wait 1", "click GUIscript2 GoToMainMenu", "wait 1");
		Assert.False (Active ("popup_1000gold"));
		Assert.Equal (1007, Gold);
	}

	[Fact]
	public void AFacebookLikePays10Once () {
		Start ();
		// The second click gives no second 10 gold, and only one printed line mentions facebook.
		// The icon is destroyed after the first like.
		Run ("click GUIscript2 Give10ForLike", "wait 2.1", "click GUIscript2 Give10ForLike", "wait 2.1");
		Assert.Equal (10, Gold);
		Assert.Equal ("10", Get<Text> ("DisplayCounter").text);
		Assert.Single (Lines.Split ('\n'), l => l.Contains ("facebook"));
		Assert.True (Host.Find ("fb_icon") == null);
	}

	[Theory]
	[InlineData (35099, false)]
	[InlineData (35100, true)]
	public void TooMuchGoldShowsItsPopup (int gold, bool shown) {
		// These rows put the limit between 35099 and 35100. At 35100 the popup replaces the menu's
		// on-screen GUI.
		Start (("SaveTotalScore", gold));
		Run ("click GUIscript2 CheckForHackGold");
		Assert.Equal (shown, Active ("PopupMenu_TooMuchGold"));
		Assert.Equal (!shown, Active ("MenuOnScreenGUI"));
	}

	// ---- Damage, death and lives

	[Fact]
	public void HalfPointHitsStepTheHealthBarTheTwelfthTakesALifeAndContinuingWarmsUp () {
		// 25 gold is saved so the cost of continuing shows: 5 is left afterwards.
		Level (("SaveTotalScore", 25));
		for (int i = 1; i <= 12; i++) {
			Run ("click Character Maze_Hit");
			// The first hit leaves no sprite. From the second hit on, hit i shows
			// healthbar_(i/2)hit with integer division, so hits 2 and 3 show healthbar_1hit and
			// hit 12 shows healthbar_6hit.
			Assert.Equal (i < 2 ? null : "healthbar_" + i / 2 + "hit", Sprite ("healthbar"));
		}
		Run ("wait 2");
		Assert.Equal (2, Lives);
		Assert.Equal ("heart2", Sprite ("heart"));
		Assert.True (Get<CameraFilterPack_Color_GrayScale> ("Main Camera").enabled);
		Assert.True (Active ("PopupMenu_MazeDead") && Active ("HeartNcounter"));
		Assert.True (Playing ("Character", "hit_ground_maze"));
		// Time is stopped while the dead popup and the grayscale filter show.
		Assert.Equal (0, Time.timeScale);

		// Continuing counts 3, 2 and FIGHT! one second apart. Time stays near zero until half a
		// second after FIGHT!, then runs at 1 and the popups close.
		Run ("click GUIscript2 ContinueOrShopButton");
		Assert.Equal ("3", Get<Text> ("WarmUpTimerText").text);
		Run ("wait 1");
		Assert.Equal ("2", Get<Text> ("WarmUpTimerText").text);
		Run ("wait 1");
		Assert.Equal ("FIGHT!", Get<Text> ("WarmUpTimerText").text);
		Assert.True (Time.timeScale < 0.001f);
		Run ("wait 0.5");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Active ("WarmUpTimerTextGameObject") || Active ("PopupMenu_MazeDead"));
		Assert.False (Get<CameraFilterPack_Color_GrayScale> ("Main Camera").enabled);
		// After continuing: three full lives, 5 of the 25 gold left, and an empty health bar.
		Assert.Equal ((3, 5, "heart3", "healthbar_0hit"), (Lives, Gold, Sprite ("heart"), Sprite ("healthbar")));
	}

	/// <summary>Boss shells and mines count 2, melee 0.5; hits past a full bar take no second life.</summary>
	[Theory]
	[InlineData ("Maze_Hit_Boss", 2, "healthbar_4hit", 3)]
	[InlineData ("Maze_Hit_Landmine", 3, "healthbar_6hit", 2)]
	[InlineData ("Maze_Hit_Melee", 14, "healthbar_6hit", 2)]
	public void HitsFillTheHealthBar (string hit, int count, string sprite, int lives) {
		// Two boss shells reach healthbar_4hit with no life lost. Three mines fill the bar to
		// healthbar_6hit and take one life. Fourteen melee hits, two more than the twelve that
		// fill the bar, still take only one life.
		Level ();
		for (int i = 0; i < count; i++) {
			Run ("click Character " + hit);
		}
		Run ("wait 2");
		Assert.Equal ((sprite, lives), (Sprite ("healthbar"), Lives));
		// The dead popup is open exactly when a life was lost.
		Assert.Equal (lives < 3, Active ("PopupMenu_MazeDead"));
	}

	/// <summary>
	/// After a death (lives ≥ 0 at the start: in level 1; -1: at the menu, whose level button
	/// then offers more lives) a button pays lives for gold or a video, or falls back.
	/// </summary>
	[Theory]
	[InlineData (3, 19, "ContinueOrShopButton", 2, 19, "PopupMenu_Shop")]
	[InlineData (0, 60, "RenewLife", 3, 0, "-PopupMenu_MoreLives")]
	[InlineData (0, 59, "RenewLife", -1, 59, "PopupMenu_Shop")]
	[InlineData (3, 0, "video", 3, 0, "-PopupMenu_MazeDead")]
	[InlineData (0, 0, "video", 0, 0, "-PopupMenu_MoreLives")]
	[InlineData (3, 0, "LevelFailedRetry", 2, 0, "PopupMenu_Retry")]
	[InlineData (0, 0, "LevelFailedNoLives", -1, 0, "-PopupMenu_Retry_Button")]
	[InlineData (-1, 60, "RenewLife", 3, 0, "-MoreLivesPanel")]
	[InlineData (-1, 59, "RenewLife", -1, 59, "PopupMenu_Shop")]
	public void LivesAfterADeath (int lives, int gold, string button, int livesAfter, int goldAfter, string shows) {
		// With -1 lives the level can't start: the menu stays loaded with its more-lives popup.
		// With any other count the player dies once in level 1, and at 0 the more-lives popup
		// opens.
		Level (("LivesNumber", lives), ("SaveTotalScore", gold));
		if (lives >= 0) {
			Die ();
			Assert.Equal (lives - 1, Lives);
			Assert.Equal (lives == 0, Active ("PopupMenu_MoreLives"));
		} else {
			Assert.True (Active ("PopupMenu_MoreLives") && Application.loadedLevel == 0);
		}
		if (button == "video") {
			// For the video path the ad service reports itself ready and the next ad finishes.
			Advertisement.isInitialized = true;
			Advertisement.nextResult = ShowResult.Finished;
			Run ("click UnityAdsShowMeAd ShowUnityAds");
		} else {
			Run ("click GUIscript2 " + button);
		}
		Assert.Equal ((livesAfter, goldAfter), (Lives, Gold));
		if (lives >= 0) {
			// The heart sprite is named after the lives left, and heart_death stands for -1.
			Assert.Equal (livesAfter < 0 ? "heart_death" : "heart" + livesAfter, Sprite ("heart"));
		}
		// A leading minus means the screen must be hidden. For example, -PopupMenu_MoreLives
		// checks that PopupMenu_MoreLives is closed.
		Assert.Equal (!shows.StartsWith ("-"), Active (shows.TrimStart ('-')));
		// The warm-up runs only after a death in the level that ends with at least as many lives
		// as before it. Going 0 to 3 for 60 gold, 3 to 3 or 0 to 0 by video resumes play. Going 3
		// to 2 by continuing does not.
		bool resumed = lives >= 0 && livesAfter >= lives;
		Assert.Equal (resumed, Active ("WarmUpTimerTextGameObject"));
	}

	/// <summary>
	/// 25 minutes after the last life was lost, four lives come: while the game was closed, while
	/// the menu's more-lives popup counts down, or while the level's does.
	/// </summary>
	[Theory]
	[InlineData (-1, -60)]
	[InlineData (-1, 3)]
	[InlineData (0, 3)]
	public void TwentyFiveMinutesAfterTheLastLifeGiveFourLives (int lives, int secondsLeft) {
		// 25minTimer holds DateTime.ToBinary of the moment the last life went. secondsLeft moves
		// that moment so the 25 minutes end that many seconds from now, or, at -60, ended a minute
		// ago.
		Level (("LivesNumber", lives), ("25minTimer", DateTime.Now.AddMinutes (-25).AddSeconds (secondsLeft).ToBinary ().ToString ()));
		if (lives == 0) {
			// Dying with 0 lives leaves -1, so the level's own countdown is the one that runs.
			Die ();
		}
		// Lives are already back at start only when the 25 minutes had passed before the game
		// started.
		Assert.Equal (secondsLeft < 0, Lives >= 0);
		if (secondsLeft > 0) {
			// With three seconds left, the counter shows 00:00 to 00:03.
			Assert.Matches ("^00:0[0-3]$", Get<Text> ("TimerLivesCounter").text);
		}
		Stopwatch clock = Stopwatch.StartNew ();
		// Waits in steps of 0.1 seconds of game time and gives up after ten real seconds. A
		// countdown that never ends then fails on the next check rather than hanging.
		while (Lives < 0 && clock.ElapsedMilliseconds < 10000) {
			Run ("wait 0.1");
		}
		// Four lives added to -1 give 3.
		Assert.Equal (3, Lives);
		Assert.False (PlayerPrefs.HasKey ("25minTimer"));
		Assert.False (Active ("PopupMenu_MoreLives"));
		// MoreLivesPanel is left closed only when the menu's own popup counted down to the end.
		Assert.Equal (lives < 0 && secondsLeft > 0, !Find ("MoreLivesPanel").activeSelf);
		Assert.Equal (lives == 0, Active ("WarmUpTimerTextGameObject"));
		if (secondsLeft < 0) {
			// When the countdown had ended before start, the level button loads scene 2 directly.
			Assert.Equal (2, Application.loadedLevel);
		}
		if (lives == 0) {
			// Playing again after the warm-up: a gold video leaves time running
			Run ("wait 3");
			Advertisement.isInitialized = true;
			Advertisement.nextResult = ShowResult.Finished;
			// A gold video watched after the warm-up must leave time running at full speed.
			Run ("click GUIscript2 Button_WatchVideoGold");
			Assert.Equal (1f, Time.timeScale);
		}
	}

	// ---- Moving

	[Fact]
	public void TheControlsRunTurnJumpAndStopTheSoldierWithTheCameraBehind () {
		// With Instantiate_Doogie saved, the doogie model is used and maze_character is absent.
		Level (("Instantiate_Doogie", "id"));
		Transform player = Find ("Character").transform, cam = Find ("Main Camera").transform;
		Assert.True (Active ("maze_character_doogie") && Host.Find ("maze_character") == null);
		Run ("click Character MoveRun", "wait 1");
		Assert.Equal (51 * Host.Frame * 6, player.position.z, 2);
		Assert.True (Playing ("Character", "run"));
		Assert.Contains ("[audio] footsteps\n", Lines.Replace ("\r", ""));
		// The camera trails the player by 10 units on z.
		Assert.Equal (player.position.z - 10, cam.position.z, 2);

		// The two pointers turn the player in opposite directions: 60 degrees after holding the
		// first, back to 24 after the second.
		Run ("press PointerL2", "wait 0.48", "release PointerL2");
		Assert.Equal (60, player.eulerAngles.y, 0);
		Run ("press PointerL1", "wait 0.28", "release PointerL1");
		Assert.Equal (24, player.eulerAngles.y, 0);
		Run ("wait 2");
		// After two seconds the camera has settled 10 units from targetDefault and faces the
		// player's 24 degrees.
		Assert.Equal (10, Vector3.Distance (cam.position, Find ("targetDefault").transform.position), 1);
		Assert.Equal (24, cam.eulerAngles.y, 0);

		// The jump lifts the player above y 1 and stops the footsteps. By 1.5 seconds the player
		// has landed, and the run and footsteps resume.
		Run ("click Character MoveJump", "wait 0.3");
		Assert.True (player.position.y > 1);
		Assert.True (Playing ("Character", "jump_maze"));
		Assert.EndsWith ("[audio] footsteps stop", Lines.Trim ());
		Run ("wait 1.2");
		Assert.Equal (0, player.position.y);
		Assert.True (Playing ("Character", "run"));
		Assert.EndsWith ("[audio] footsteps", Lines.Trim ());

		// After stopping, the player holds position to within 0.01 units for a second, idles, and
		// the footsteps stop.
		Run ("click Character MoveStop");
		Vector3 stop = player.position;
		Run ("wait 1");
		Near (stop, player.position);
		Assert.True (Playing ("Character", "idle"));
		Assert.EndsWith ("[audio] footsteps stop", Lines.Trim ());
	}

	// ---- Radar

	/// <summary>An enemy 5 m away shows halfway to the edge (10 m reach it), a farther one at the
	/// edge; each blip fades out (FadeOut) within one sweep of the line.</summary>
	[Fact]
	public void TheRadarShowsEachEnemyOnceAsTheLinePassesItAndTheBlipFades () {
		Level ();
		// TULSGORN is moved 5 units behind the origin. After two seconds, two blips are parented
		// under Radar2D.
		Run ("move TULSGORN 0 0 -5", "wait 2");
		Transform[] blips = Engine.Objects.Where (o => o.name == "Bleep(Clone)").Select (o => o.transform).ToArray ();
		Assert.Equal (2, blips.Length);
		Assert.True (blips.All (b => b.parent == Find ("Radar2D").transform));
		// The far enemy sits at the edge, x 1.45. The 5 m one sits at half that distance, 0.725,
		// on the negative y side.
		Near (new Vector3 (1.45f, 0, 0), blips[0].localPosition);
		Near (new Vector3 (0, -0.725f, 0), blips[1].localPosition);
		Run ("wait 1");
		float[] alphas = blips.Select (b => b.GetComponent<Image> ().color.a).ToArray ();
		// A second later the first blip has faded fully, and the second has faded partway.
		Assert.Equal (0f, alphas[0]);
		Assert.InRange (alphas[1], 0.1f, 0.9f);
	}

	// ---- Map

	[Fact]
	public void TheMapPansWithOneFingerAndZoomsWithTwoWithinTheLevelsLimits () {
		Level ();
		// Map mode swaps the main camera and on-screen GUI for the map camera, its pointer and its
		// radar.
		Run ("click GUIscript2 MapFunction");
		Assert.Equal (new [] { false, false, true, true, true },
			new [] { "Main Camera", "OnScreenGUI", "Map2DCamera", "Map2DPointer", "MapRadar" }.Select (Active));
		Camera map = Get<Camera> ("Map2DCamera");
		// A one-finger drag pans MapCamera, and two-finger moves change the map camera's
		// orthographicSize.
		Run ("touch 100 100 20 -10");
		Near (new Vector3 (-2.2f, 0, 1.1f), Find ("MapCamera").transform.position);
		Run ("touch 100 100 -50 0 400 100 50 0");
		Assert.Equal (44.93f, map.orthographicSize, 3);
		// A very wide spread stops at a size of 17, and a very tight pinch stops at 45.93, the
		// level's limits.
		Run ("touch 0 0 -1500 0 3000 0 1500 0");
		Assert.Equal (17, map.orthographicSize);
		Run ("touch 0 0 1500 0 100 0 -1500 0");
		Assert.Equal (45.93f, map.orthographicSize);
		// One more pinch at the upper limit changes nothing, and leaving the map restores the five
		// objects' states.
		Run ("touch 100 100 -50 0 400 100 50 0", "click GUIscript2 MapFunctionOff");
		Assert.Equal (45.93f, map.orthographicSize);
		Assert.Equal (new [] { true, true, false, false, false },
			new [] { "Main Camera", "OnScreenGUI", "Map2DCamera", "Map2DPointer", "MapRadar" }.Select (Active));
	}

	// ---- Level timer

	[Fact]
	public void TheLevelTimerStartsAtTheStartLineAndShowsHoursMinutesSeconds () {
		Level ();
		Run ("wait 2");
		// Before the player crosses the start line near x -60, the timer stays at zero.
		Assert.Equal ("0:00:00", Get<Text> ("DisplayTimer").text);
		Run ("move Character -60 0 0", "move Character 0 0 0", "wait 61.5");
		// Crossing and coming back starts the timer: 61.5 seconds show 0:01:01.
		Assert.Equal ("0:01:01", Get<Text> ("DisplayTimer").text);
		Run ("move Character -60 0 0", "wait 1");
		// Crossing a second time does not restart it: one more second shows 0:01:02, and the start
		// sound has played only once.
		Assert.Equal ("0:01:02", Get<Text> ("DisplayTimer").text);
		Assert.Single (Lines.Split ('\n'), l => l.Trim () == "[audio] start");
	}

	// ---- Small components

	[Fact]
	public void TheSmallComponentsSpinIdleKeepAwakeAndFade () {
		Start ();
		Run ("wait 2");
		// At the menu, instWeapon spins at 25 degrees per second of game time, the menu enemy
		// plays its idle animation, and the screen never sleeps.
		Assert.Equal (25 * 2.02f, Find ("instWeapon").transform.eulerAngles.y, 1);
		Assert.True (Playing ("animEnemyMenu", "idleStandAiming"));
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Run ("click GUIscript2 Loadtestlevel 2", "wait 0.5");
		// Half a second into the level, the black FadeOut image is partly opaque. Two seconds
		// later it is fully clear.
		Color fade = Get<Image> ("FadeOut").color;
		Assert.True (fade.a > 0.5f && fade.a < 1 && fade.r == 0);
		Run ("wait 2");
		Assert.Equal (0, Get<Image> ("FadeOut").color.a);
	}

	[Theory]
	[InlineData ("Gun", "weapon_gun", "Gun_shoot")]
	[InlineData ("Rifle", "weapon_rifle", "MachineGin_shoot")]
	[InlineData ("Shotgun", "weapon_shotgun", "shot")]
	[InlineData ("Minigun", "weapon_minigun", "shot")]
	[InlineData ("Howitzer", "weapon_howitzer", "rpg_shoot")]
	public void TheWeaponInHandPlaysItsShot (string weapon, string model, string clip) {
		// Saving Weapon_X and Weapon_X_Play puts that weapon in hand. The player stands 8 units
		// short of TULSGORN on x and taps it to fire.
		Level (("Weapon_" + weapon, "w"), ("Weapon_" + weapon + "_Play", "wp"));
		Run ("move Character " + (X ("TULSGORN") - 8) + " 0 0", "wait 0.5", "tap TULSGORN");
		Animator animator = Get<Animator> (model);
		// A model with an Animator is checked by the state it played. GetComponent gives null
		// otherwise, and the model's Animation clip is checked instead.
		Assert.True (animator != null ? animator.playedState == clip : Playing (model, clip));
	}
}
