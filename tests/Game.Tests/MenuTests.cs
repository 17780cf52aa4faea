/*
 * Drives the menu scene from chosen saved values by clicking buttons and GUIscript2 methods. It
 * covers buying and equipping weapons and camouflage, unlocking and loading levels, quality and
 * mute settings, the back button, rewarded and interstitial ads, store prices and billing, saved
 * countdowns, analytics lines and developer shortcuts. Helpers set the ad service's next result,
 * write countdown start times as DateTime binaries, count printed lines by prefix and walk the
 * weapons menu. The shop's online check runs the game as a separate dotnet process inside a Linux
 * network namespace and exchanges lines with it over standard input and output.
 */
using System;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The menu's jobs: weapons, camouflage, levels, settings, the back button, the shop's online check,
/// ads, purchases, countdowns, analytics and the developer calls.
/// </summary>
public class MenuTests : GameTest {

	/// <summary>
	/// The ad service reports itself ready, and the next ad shown returns result.
	/// </summary>
	static void Ads (ShowResult result) {
		Advertisement.isInitialized = true;
		Advertisement.nextResult = result;
	}

	/// <summary>A countdown's saved start time, as a run that many minutes ago left it.</summary>
	static string Ago (double minutes) {
		// A start time as a DateTime.ToBinary string, the form the countdown keys hold in these
		// tests. Ago(61) means a start 61 minutes back.
		return DateTime.Now.AddMinutes (-minutes).ToBinary ().ToString ();
	}

	int Count (string start) {
		// Only the start of each line is compared, so "[ads] show" also counts "[ads] show
		// rewardedVideoZone".
		return Lines.Split ('\n').Count (line => line.StartsWith (start));
	}

	/// <summary>Starts with these keys saved (null: none).</summary>
	void StartWith (params string[] keys) {
		// Null entries are dropped, so a theory can pass a key or leave it out. Each kept key is
		// saved with the string "x".
		Start (keys.Where (key => key != null).Select (key => (key, (object)"x")).ToArray ());
	}

	/// <summary>Play, pick a weapon in the weapons menu, then its buy (or play) button.</summary>
	void Pick (string weapon) {
		// Button_Weapon_Buy buys an unowned weapon. Once the weapon is owned it acts as play, and
		// the next click opens the level chooser.
		Run ("click Button_Play", "click GUIscript2 " + weapon, "click Button_Weapon_Buy");
	}

	// ---- Weapons menu

	[Fact]
	public void WeaponBoughtWithGoldIsEquippedInTheLevel () {
		// 400 gold less the minigun's 250 leaves 150. The button then shows play, and the
		// achievement line is printed.
		Start (("SaveTotalScore", 400));
		Pick ("Weapon_Minigun");
		Assert.Equal (150, Gold);
		Assert.True (PlayerPrefs.HasKey ("Weapon_Minigun_Purchased"));
		Assert.Equal ("button_buy_play", Sprite ("button_buy_weapon"));
		Assert.Contains ("[audio] button_purchased", Lines);
		Assert.Contains ("[achievement] achievement_minigun_unlocked 100", Lines);
		Run ("click Button_Weapon_Buy", "click GUIscript2 Loadtestlevel 2", "wait 1");
		Assert.Equal ("level1", Application.loadedLevelName);
		Assert.True (Active ("weapon_minigun"));
		Assert.False (Active ("weapon_gun"));
		Assert.Equal (150, Gold);
	}

	[Theory]
	[InlineData ("Weapon_Shotgun", 150, true)]
	[InlineData ("Weapon_Howitzer", 350, true)]
	[InlineData ("Weapon_Shotgun", 149, false)]
	[InlineData ("Weapon_Minigun", 249, false)]
	[InlineData ("Weapon_Howitzer", 349, false)]
	public void WeaponCostsOrTheGoldShop (string weapon, int gold, bool bought) {
		// An exact price buys the weapon and leaves 0: 150 for the shotgun, 350 for the howitzer.
		// One less (149, 249 or 349) keeps the gold, grants nothing, and opens the gold shop in
		// place of the weapons popup.
		Start (("SaveTotalScore", gold));
		Pick (weapon);
		Assert.Equal (bought ? 0 : gold, Gold);
		Assert.Equal (bought, PlayerPrefs.HasKey (weapon + "_Purchased"));
		// Substring(7) drops "Weapon_", so Weapon_Shotgun gives achievement_shotgun_unlocked.
		Assert.Equal (bought, Lines.Contains ("[achievement] achievement_" + weapon.Substring (7).ToLower () + "_unlocked"));
		Assert.Equal (bought, Active ("PopupMenu_Weapons"));
		Assert.Equal (!bought, Active ("PopupMenu_Shop"));
	}

	// ---- Camouflage shop

	[Fact]
	public void CamoUnlockedByVideoIsHighlightedAndWornInTheLevel () {
		Start ();
		Ads (ShowResult.Finished);
		// A finished video unlocks desert camo. Its text is replaced by its button, and the
		// selected camo is marked red while another owned camo shows green.
		Run ("click Button_Shop", "click GUIscript2 Shop_Uniforms", "click GUIscript2 Uniform_Desert_Camo_Button");
		Assert.True (PlayerPrefs.HasKey ("Desert_Camo_Purchased"));
		Assert.True (Active ("shop_button_uniform_desert"));
		Assert.False (Active ("shop_text_uniform_desert"));
		Assert.Equal ("button_weapon_selection_red", Sprite ("button_shop_uniform_desert"));
		Run ("click GUIscript2 Uniform_Default_Camo_Button");
		Assert.Equal ("button_weapon_selection_red", Sprite ("button_shop_uniform_default"));
		Assert.Equal ("button_weapon_selection_green", Sprite ("button_shop_uniform_desert"));
		Run ("click GUIscript2 Uniform_Desert_Camo_Button", "click GUIscript2 Loadtestlevel 2", "wait 1");
		// Across unlocking, switching and loading level1, only one ad is shown. The soldier's
		// body, arm and helmet then wear the desert textures.
		Assert.Equal (1, Count ("[ads] show"));
		Assert.Equal ("uniformTexture_desert", Get<Renderer> ("maze_tulow").material.mainTexture.name);
		// On the arm the uniform texture is in the second material slot.
		Assert.Equal ("uniformTexture_desert", Get<Renderer> ("maze_rekaL").materials[1].mainTexture.name);
		Assert.Equal ("helmTexture_desert", Get<Renderer> ("maze_helm").material.mainTexture.name);
	}

	// ---- Levels

	[Fact]
	public void ChooserShowsUnlockedLevelsAndLoadsThemBehindTheLoadingScreen () {
		// With only level 1's key saved, level 2's tile turns red and level 3's has no sprite.
		Start (("0HScoreStringLevel1", "x"));
		Run ("click Button_Play", "click Button_Weapon_Buy");
		Assert.True (Active ("PopupMenu_LevelChoose"));
		Assert.Equal ("ChooseLevel_Red", Sprite ("ChooseLevel_Gray_2"));
		Assert.Null (Sprite ("ChooseLevel_Gray_3"));
		// Level 3's button (scene 4) leaves the menu loaded. Level 2 (scene 3) loads behind the
		// LOADING screen.
		Run ("click GUIscript2 Loadtestlevel 4", "wait 1");
		Assert.Equal ("menu", Application.loadedLevelName);
		Assert.False (Active ("LoadingScreen"));
		Run ("click GUIscript2 Loadtestlevel 3");
		Assert.True (Active ("LoadingScreen"));
		Assert.StartsWith ("LOADING ", Get<Text> ("LoadingScreen_Text").text);
		Run ("wait 1");
		Assert.Equal ("level2", Application.loadedLevelName);
		// Reloading the same level prints a second "[scene] 3 level2" line.
		Run ("click GUIscript2 LoadTheSameLevel", "wait 0.1");
		Assert.Equal (2, Count ("[scene] 3 level2"));
		Run ("click GUIscript2 GoToMainMenu", "wait 1");
		Assert.Equal ("menu", Application.loadedLevelName);
	}

	[Fact]
	public void NoLivesLeftOffersMoreLivesAndStartsTheCountdown () {
		// With -1 lives the level button keeps the menu, opens the more-lives popup and saves the
		// countdown's start. The counter shows 24:5x, just under the 25 minutes.
		Start (("LivesNumber", -1));
		Run ("click GUIscript2 Loadtestlevel 2", "wait 1");
		Assert.Equal ("menu", Application.loadedLevelName);
		Assert.True (Active ("PopupMenu_MoreLives"));
		Assert.True (PlayerPrefs.HasKey ("25minTimer"));
		Assert.StartsWith ("24:5", Get<Text> ("TimerLivesCounter").text);
	}

	/// <summary>Level 4 (scene 5) needs level 3 done; a later level's key does not open it.</summary>
	[Fact]
	public void EachLevelNeedsThePreviousOneDone () {
		// Only level 4's key is saved, not level 3's, so scene 5 stays locked.
		StartWith ("0HScoreStringLevel4");
		Run ("click GUIscript2 Loadtestlevel 5", "wait 1");
		Assert.Equal ("menu", Application.loadedLevelName);
	}

	// ---- Settings

	/// <summary>Each row starts from another setting chosen before.</summary>
	[Theory]
	[InlineData ("Good", "Fastest", 0, false, 25)]
	[InlineData ("Fastest", "Good", 3, true, 40)]
	[InlineData ("Fastest", "Beautiful", 5, true, 100)]
	public void QualityIsSavedHighlightedAndAppliedInTheLevel (string before, string quality, int level, bool trees, float basemap) {
		Start ();
		// Choosing another quality first means each row starts from a setting changed by an
		// earlier choice. Only one Quality_ key stays saved afterwards.
		Run ("click Button_Settings", "click GUIscript2 Settings_" + before, "click GUIscript2 Settings_" + quality);
		// Fastest, Good and Beautiful give quality levels 0, 3 and 5. In the level they set tree
		// drawing off, on and on, with basemap distances 25, 40 and 100.
		Assert.Equal (level, QualitySettings.GetQualityLevel ());
		Assert.Equal (new [] { "Quality_" + quality }, new [] { "Quality_Fastest", "Quality_Good", "Quality_Beautiful" }.Where (PlayerPrefs.HasKey));
		Assert.Equal ("button_weapon_selection_red", Sprite ("button_settings_" + quality.ToLower ()));
		Run ("click GUIscript2 Loadtestlevel 2", "wait 1");
		Terrain terrain = Get<Terrain> ("Terrain");
		Assert.Equal (trees, terrain.drawTreesAndFoliage);
		Assert.Equal (basemap, terrain.basemapDistance);
	}

	[Fact]
	public void SavedMuteIsAppliedAtStartUntilUnmuted () {
		// A saved Mute key silences the listener at start. Unmuting deletes the key and restores
		// volume 1, and muting saves the key again.
		Start (("Mute", "Muting"));
		Assert.Equal (0f, AudioListener.volume);
		Assert.True (Active ("UnMuteButton"));
		Run ("click GUIscript2 UnMuteSound");
		Assert.Equal (1f, AudioListener.volume);
		Assert.False (PlayerPrefs.HasKey ("Mute"));
		Assert.True (Active ("MuteButton"));
		Run ("click GUIscript2 MuteSound");
		Assert.True (PlayerPrefs.HasKey ("Mute"));
		Assert.Equal (0f, AudioListener.volume);
	}

	// ---- Pause and back

	[Fact]
	public void BackButtonPausesTheLevelAndOffersToQuitAtTheMenusTop () {
		Start ();
		// At the top of the menu, Escape opens the quit popup.
		Run ("key Escape");
		Assert.True (Active ("PopupMenu_Quit"));
		// In a level, Escape opens the pause popup. At 0.1 seconds the canvas is still fading in
		// and time still runs.
		Run ("click Button_Quit_No", "click GUIscript2 Loadtestlevel 2", "wait 1", "key Escape", "wait 0.1");
		Assert.True (Active ("PopupMenu"));
		Assert.True (Get<CanvasGroup> ("fadeCanvasGroup").alpha < 1);
		Assert.Equal (1f, Time.timeScale);
		// By 0.4 seconds the canvas is fully shown and time is stopped.
		Run ("wait 0.3");
		Assert.Equal (1f, Get<CanvasGroup> ("fadeCanvasGroup").alpha);
		Assert.Equal (0f, Time.timeScale);
		// Leaving pause restores full speed and hides the popup within half a second.
		Run ("click GUIscript2 ExitPauseGame", "wait 0.5");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Active ("PopupMenu"));
		// QuitGame prints "[quit]" and sets the engine's quit flag.
		Run ("click GUIscript2 GoToMainMenu", "wait 1", "key Escape", "click GUIscript2 QuitGame");
		Assert.Contains ("[quit]", Lines);
		Assert.True (Engine.QuitRequested);
	}

	/// <summary>Each Escape closes the next named screen; at the menu's top it offers to quit.</summary>
	[Theory]
	[InlineData (0, "click Button_Settings", "SettingsPanel")]
	[InlineData (0, "click Button_Play", "WeaponsPanel")]
	[InlineData (0, "click Button_Play|click Button_Weapon_Buy", "PopupMenu_LevelChoose")]
	[InlineData (0, "click Button_Shop", "ShopPanel")]
	[InlineData (0, "click Button_GPG", "PopupMenu_GPG_OFF")]
	[InlineData (0, "click Button_Play|click GUIscript2 Weapon_Shotgun|click Button_Weapon_Buy", "ShopPanel WeaponsPanel")]
	[InlineData (-1, "click Button_Play|click Button_Weapon_Buy|click GUIscript2 Loadtestlevel 2|click GUIscript2 RenewLife",
		"ShopPanel MoreLivesPanel PopupMenu_LevelChoose")]
	public void BackButtonStepsBackThroughTheMenu (int lives, string commands, string screens) {
		// Commands are split on "|" and screens on spaces. Each screen must be open while the quit
		// popup is shut, and must close on one Escape. A last Escape at the top then opens the
		// quit popup. The -1 row reaches the shop through the more-lives popup and backs out
		// through the shop, more lives and the chooser in turn.
		Start (("LivesNumber", lives));
		Run (commands.Split ('|'));
		foreach (string screen in screens.Split (' ')) {
			Assert.True (Active (screen), screen + " not open");
			Assert.False (Active ("PopupMenu_Quit"));
			Run ("key Escape", "wait 0.5");
			Assert.False (Active (screen), screen + " not closed");
		}
		Run ("key Escape");
		Assert.True (Active ("PopupMenu_Quit"));
	}

	// ---- Shop online check: the example as a program in a network namespace without network

	sealed class Offline : IDisposable {
		/// <summary>
		/// The game runs under unshare -n in its own network namespace, so it can reach no outside
		/// network until Connect adds interfaces.
		/// </summary>
		readonly Process game;

		public Offline () {
			// The Host assembly is run with dotnet, with stdin and stdout redirected, so commands
			// go in as lines and the engine's lines come back.
			ProcessStartInfo start = new ProcessStartInfo ("unshare", "-n dotnet \"" + typeof (Host).Assembly.Location + "\"");
			start.RedirectStandardInput = true;
			start.RedirectStandardOutput = true;
			game = Process.Start (start);
		}

		/// <summary>Runs the commands and answers whether the shop's offline text is on or off.</summary>
		public string Shop (string commands) {
			// The commands are followed by a request to show offline_shop_text. Output is read
			// until the answer line, which starts with the object's name, and earlier lines are
			// skipped. End of output gives null and fails the NotNull check.
			game.StandardInput.Write (commands + "\nshow offline_shop_text\n");
			game.StandardInput.Flush ();
			string line;
			while ((line = game.StandardOutput.ReadLine ()) != null && !line.StartsWith ("offline_shop_text ")) {
			}
			Assert.NotNull (line);
			// The word after the name, "on" or "off".
			return line.Split (' ')[1];
		}

		/// <summary>The network comes up inside the namespace (a pair of linked interfaces).</summary>
		public void Connect () {
			// nsenter joins the game's network namespace by its process id. A veth pair is added
			// there and brought up, after which the tests expect the offline text to go off.
			Process ip = Process.Start ("nsenter", "-t " + game.Id
				+ " -n sh -c \"PATH=/usr/sbin:/sbin:$PATH; ip link add v0 type veth peer name v1 && ip link set v0 up && ip link set v1 up\"");
			ip.WaitForExit ();
			Assert.Equal (0, ip.ExitCode);
		}

		/// <summary>
		/// Closing stdin ends the game's input. The process is killed if it has not exited within
		/// 30 seconds.
		/// </summary>
		public void Dispose () {
			game.StandardInput.Close ();
			if (!game.WaitForExit (30000)) {
				game.Kill ();
			}
		}
	}

	[Fact]
	public void OfflineShopShowsItsTextAndChecksAgainEvery3Seconds () {
		// The text is on when the shop opens and stays on through 13 seconds offline. After
		// connecting at 13 seconds it is still on at 14.9 and off at 15.1, so a check falls
		// between those times.
		using (Offline game = new Offline ()) {
			Assert.Equal ("on", game.Shop ("click Button_Shop"));
			Assert.Equal ("on", game.Shop ("wait 13"));
			game.Connect ();
			Assert.Equal ("on", game.Shop ("wait 1.9"));
			Assert.Equal ("off", game.Shop ("wait 0.2"));
		}
	}

	[Theory]
	[InlineData ("53.6", "0.7", "off")]
	[InlineData ("54.4", "6", "on")]
	public void OfflineShopChecks18TimesAtMost (string connectAt, string thenWait, string offlineText) {
		// Connecting at 53.6 seconds turns the text off within 0.7 seconds. Connecting at 54.4
		// seconds changes nothing in six more seconds. So a check falls between the two times, and
		// none comes after it.
		using (Offline game = new Offline ()) {
			Assert.Equal ("on", game.Shop ("wait " + connectAt));
			game.Connect ();
			Assert.Equal (offlineText, game.Shop ("wait " + thenWait));
		}
	}

	// ---- Ads

	/// <summary>The rifle's video, then a finished gold video, which also pays what the first left
	/// pending (none after a skip or a failure).</summary>
	[Theory]
	[InlineData (true, ShowResult.Finished, true, true)]
	[InlineData (true, ShowResult.Skipped, false, false)]
	[InlineData (true, ShowResult.Failed, false, false)]
	[InlineData (false, ShowResult.Finished, false, false)]
	public void RewardedVideoPaysOnlyWhenFinished (bool service, ShowResult result, bool paid, bool paidByNextVideo) {
		Start ();
		// With the service not ready, no ad is shown and the no-internet video popup opens.
		// Otherwise the rifle's video is shown once, and the rifle and its achievement come only
		// from a finished video.
		Advertisement.isInitialized = service;
		Advertisement.nextResult = result;
		Pick ("Weapon_Rifle");
		Assert.Equal (service ? 1 : 0, Count ("[ads] show rewardedVideoZone"));
		Assert.Equal (!service, Active ("PopupMenu_NoInternetVideo"));
		Assert.Equal (paid, PlayerPrefs.HasKey ("Weapon_Rifle_Purchased"));
		Assert.Equal (paid, Lines.Contains ("[achievement] achievement_rifle_unlocked 100"));
		// The finished gold video pays 50 in every row. The rifle's purchase key afterwards must
		// match paidByNextVideo.
		Ads (ShowResult.Finished);
		Run ("click GUIscript2 Button_WatchVideoGold");
		Assert.Equal (50, Gold);
		Assert.Equal (paidByNextVideo, PlayerPrefs.HasKey ("Weapon_Rifle_Purchased"));
	}

	[Theory]
	[InlineData (false, false, "[admob] load interstitial, show when loaded: no ad", "[admob] show interstitial: no ad")]
	[InlineData (true, false, "[admob] load interstitial: no ad", null)]
	[InlineData (false, true, null, null)]
	[InlineData (true, true, null, null)]
	public void InterstitialsBeforeTheTutorialUnlessAdsRemoved (bool tutorialDone, bool removed, string load, string show) {
		// The tutorial scene loads and 40 seconds pass. Without Tutorial_Done the interstitial is
		// loaded and shown. With Tutorial_Done it is only loaded. With adRem saved there are no
		// admob lines, and the admobAgent object is gone.
		StartWith (tutorialDone ? "Tutorial_Done" : null, removed ? "adRem" : null);
		Run ("click GUIscript2 Loadtestlevel 1", "wait 40");
		Assert.Equal ("tutorial", Application.loadedLevelName);
		// The exact ordered list of "[admob]" lines is compared, with null expectations dropped.
		Assert.Equal (new [] { load, show }.Where (line => line != null), Lines.Split ('\n').Where (line => line.StartsWith ("[admob]")));
		Assert.Equal (removed, Host.Find ("admobAgent") == null);
	}

	// ---- Purchases

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void PricesShowOnceTheStoreAnswersAndBoughtItemsLeaveTheShop (bool answered) {
		// Fake store data: two items with prices, and whether the listener received item data.
		GoogleIAB.items["50_gold"] = new GoogleIABItem { price = 2.5f, currency = "EUR" };
		GoogleIAB.items["ads_remove"] = new GoogleIABItem { price = 1.5f, currency = "EUR" };
		GoogleIABListener.isOnItemDataReady = answered;
		Start (("adRem", "x"));
		Run ("click Button_Shop", "click GUIscript2 Shop_Others");
		// Prices and currency show as the store gave them only when it answered, and are empty
		// otherwise. With adRem saved, removeAd_icon is removed only after an answer, while
		// unlockLevels_icon stays.
		Assert.Equal (answered ? "2.5" : "", Get<Text> ("priceForGold_50").text);
		Assert.Equal (answered ? "EUR" : "", Get<Text> ("priceForGold_50_currency").text);
		Assert.Equal (answered ? "1.5" : "", Get<Text> ("priceForAds").text);
		Assert.Equal (answered, Host.Find ("removeAd_icon") == null);
		Assert.True (Active ("unlockLevels_icon"));
	}

	[Theory]
	[InlineData ("Purchase_removeAds", "purchase ads_remove: not paid")]
	[InlineData ("ConsumeNonConsumable", "consume ads_remove: not owned")]
	public void UnpaidBillingGrantsNothing (string button, string billing) {
		// Each billing call prints its refusal line. Gold, its display, and the adRem and UnLev
		// keys stay unchanged.
		Start (("SaveTotalScore", 7));
		Run ("click Button_Shop", "click GUIscript2 " + button);
		Assert.Contains ("[billing] " + billing, Lines);
		Assert.Equal (7, Gold);
		Assert.Equal ("7", Get<Text> ("DisplayCounter").text);
		Assert.False (PlayerPrefs.HasKey ("adRem") || PlayerPrefs.HasKey ("UnLev"));
	}

	// ---- Countdowns

	[Fact]
	public void GoldVideoLocksForAnHourAcrossARestart () {
		Start (("SaveTotalScore", 5));
		Ads (ShowResult.Finished);
		// The second click within the hour shows no ad: 5 + 50 = 55, with one "[ads] show" line.
		// The button dims and TimerAds counts down from 59:5x.
		Run ("click Button_Shop", "click GUIscript2 Button_WatchVideoGold", "click GUIscript2 Button_WatchVideoGold",
			"wait 0.1");
		Assert.Equal (55, Gold);
		Assert.Equal (1, Count ("[ads] show"));
		Assert.Equal (0.32f, Get<Image> ("button_shop_videoad").color.r);
		Assert.StartsWith ("59:5", Get<Text> ("TimerAds").text);
		// Start runs again without the constructor's reset, so the saved values carry over. The
		// dimmed button and the timer resume from the saved time.
		Start ();
		Run ("wait 0.1");
		Assert.Equal (0.32f, Get<Image> ("button_shop_videoad_tv").color.r);
		Assert.StartsWith ("59:5", Get<Text> ("TimerAds").text);
	}

	[Theory]
	[InlineData ("Button_DailyReward_5", 5)]
	[InlineData ("Button_DailyReward_Video", 10)]
	public void DailyRewardComesAfter24Hours (string button, int gold) {
		// Saved 24 hours and 1 minute ago, so the reward is due. The popup opens, and 24hTimer is
		// rewritten before any button is pressed.
		string saved = Ago (24 * 60 + 1);
		Start (("24hTimer", saved));
		Ads (ShowResult.Finished);
		Run ("wait 0.1");
		Assert.True (Active ("PopupMenu_DailyReward"));
		Assert.NotEqual (saved, PlayerPrefs.GetString ("24hTimer"));
		Run ("click " + button);
		// The plain button pays 5 and the video pays 10. An analytics line names the amount.
		Assert.Equal (gold, Gold);
		Assert.False (Active ("PopupMenu_DailyReward"));
		Assert.Contains ("[analytics] screen MazeWar - Reward " + gold + " Gold", Lines);
	}

	/// <summary>A countdown saved by an earlier run is resumed, or, when its time has passed, ends.</summary>
	[Theory]
	[InlineData ("24hTimer", 60, true, "PopupMenu_DailyReward", "off")]
	[InlineData ("AdsTimer", 61, false, "TimerAds", "WATCH VIDEO")]
	[InlineData ("25minTimer", 10, true, "TimerLivesCounter", "14:5")]
	public void CountdownsAreKeptAcrossRestarts (string key, int minutesAgo, bool running, string name, string shows) {
		// Each key gets a start time minutesAgo back, with lives at -1. A countdown still running
		// leaves its key unchanged. A 24-hour timer 60 minutes old keeps the reward popup shut. An
		// ads timer 61 minutes old has ended, and the button reads WATCH VIDEO. A lives timer 10
		// minutes old shows 14:5x.
		string saved = Ago (minutesAgo);
		Start ((key, saved), ("LivesNumber", -1));
		Run ("wait 0.1");
		Assert.Equal (running, PlayerPrefs.GetString (key) == saved);
		Assert.Equal (-1, PlayerPrefs.GetInt ("LivesNumber"));
		Text text = Get<Text> (name);
		// An object without a Text component is read as "on" or "off" by whether it is active.
		Assert.StartsWith (shows, text != null ? text.text : Active (name) ? "on" : "off");
	}

	// ---- Analytics

	[Fact]
	public void MenuScreensAreLogged () {
		Start (("LivesNumber", -1));
		// Each screen opened logs one analytics line, in the order opened. With -1 lives the level
		// button logs the more-lives screen. Our Games prints a url line for a store developer
		// page.
		Run ("click Button_Play", "key Escape", "click Button_Shop", "key Escape", "click Button_Settings", "key Escape",
			"click GUIscript2 CreditsGA", "click GUIscript2 OurGamesGA", "click GUIscript2 Loadtestlevel 2");
		Assert.Equal (new [] { "Weapons", "Shop", "Settings", "Credits", "Our Games", "Menu More Lives" }.Select (s => "[analytics] screen MazeWar - " + s),
			Lines.Split ('\n').Where (line => line.StartsWith ("[analytics]")));
		Assert.Contains ("[url] http://play.google.com/store/apps/dev?id=", Lines);
	}

	// ---- Developer calls

	[Fact]
	public void DeveloperCallsChangeSavedValuesAndSettings () {
		// Cash becomes 4000 and then 36000. Deleting cash and the tutorial key removes both keys.
		// lodBias goes to 500, then SetLodBias0 leaves 0.5, and timeScale goes to 0 and back to 1.
		// UnlockLevels saves keys for levels 0 to 5. The level-5 maze position keys swap between
		// Begin and Vault, only one saved at a time. DeleteAll empties the saved values.
		Start (("Tutorial_Done", "x"), ("MazePos_Begin_LVL5", "mpv"));
		Run ("click GUIscript2 GiveMeCash");
		Assert.Equal (4000, Gold);
		Run ("click GUIscript2 GiveMeCash36000");
		Assert.Equal (36000, Gold);
		Run ("click GUIscript2 DeleteCash", "click GUIscript2 Tutorial_DeletePrefs");
		Assert.False (PlayerPrefs.HasKey ("SaveTotalScore") || PlayerPrefs.HasKey ("Tutorial_Done"));
		Run ("click GUIscript2 SetLodBias500");
		Assert.Equal (500, QualitySettings.lodBias);
		Run ("click GUIscript2 SetLodBias0", "click GUIscript2 TimeScale0");
		Assert.Equal (0.5f, QualitySettings.lodBias);
		Assert.Equal (0, Time.timeScale);
		Run ("click GUIscript2 TimeScale1", "click GUIscript2 UnlockLevels", "click GUIscript2 MazePosVault_LVL5");
		Assert.Equal (1, Time.timeScale);
		Assert.All (Enumerable.Range (0, 6), i => Assert.True (PlayerPrefs.HasKey ("0HScoreStringLevel" + i)));
		Assert.True (PlayerPrefs.HasKey ("MazePos_Vault_LVL5") && !PlayerPrefs.HasKey ("MazePos_Begin_LVL5"));
		Run ("click GUIscript2 MazePosBeginning_LVL5");
		Assert.True (PlayerPrefs.HasKey ("MazePos_Begin_LVL5") && !PlayerPrefs.HasKey ("MazePos_Vault_LVL5"));
		Run ("click GUIscript2 DeleteAll");
		Assert.Empty (Engine.Prefs);
	}
}
