using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene of the build list the way Unity loads it: the objects, their components and
/// their fields. Scene 0 is the menu; scenes 1 to 6 share the common level parts, then Story adds
/// each level's own.
/// </summary>
public static class Scenes {

	/// <summary>Fields a scene leaves empty on purpose (type.field): the filler skips them.</summary>
	static readonly HashSet<string> leaveEmpty = new HashSet<string> ();

	/// <summary>Leaves fields (type.field) empty, as the scene has them.</summary>
	public static void LeaveEmpty (params string[] fields) {
		leaveEmpty.UnionWith (fields);
	}

	/// <summary>Fields that name, under another name, an object the scene already has.</summary>
	static readonly Dictionary<string, string> alias = new Dictionary<string, string> {
		{ "GUIscript", "GUIscript2" },
		{ "mazeAnimations", "Character" },
		{ "MazeCharacter", "Character" },
		{ "MazePlayer", "Character" },
		{ "mazeController", "Character" },
		{ "mazeTransform", "Character" },
		{ "ThirdPCamera", "Main Camera" },
		{ "_CameraPivot", "Main Camera" },
		{ "cameraPlayer", "Main Camera" },
		{ "cameraPlayera", "Main Camera" },
		{ "playerCamera", "Main Camera" },
		{ "_PopupMenu_DailyReward", "PopupMenu_DailyReward" },
		{ "ShopPanelObject", "ShopPanel" },
		{ "MoreLivesPanelObject", "MoreLivesPanel" },
		{ "gunObj", "instWeapon" },
		{ "OnScreenGUI2", "OnScreenGUI" },
		{ "onscrGUI", "OnScreenGUI" },
		{ "OnScrGui", "OnScreenGUI" },
		{ "onScreenGUIfinal", "OnScreenGUI" },
		{ "OnScreenGUIarkhan", "OnScreenGUI" },
		{ "GUI_Radar", "Radar2D" },
		{ "GUI_timer", "DisplayTimer" },
		{ "GUI_gold", "Gold_Indicator" },
		{ "GUI_healthbar", "healthbar_fadeout" },
	};

	/// <summary>Components a script takes from its own object; the filler adds them with it.</summary>
	static readonly Dictionary<Type, Type> needs = new Dictionary<Type, Type> {
		{ typeof (menuSounds), typeof (AudioSource) },
		{ typeof (musicSwitcher), typeof (AudioSource) },
		{ typeof (audioFootsteps), typeof (AudioSource) },
	};

	/// <summary>The clip names given to each Animation (show lists those playing).</summary>
	public static readonly Dictionary<Animation, string[]> clipNames = new Dictionary<Animation, string[]> ();

	public static void Build (int index) {
		Console.WriteLine ("[scene] " + index + " " + Engine.SceneNames[index]);
		leaveEmpty.Clear ();
		clipNames.Clear ();
		if (index == 0) {
			Menu ();
		} else {
			Level (index);
			Story.Build (index);
		}
		Fill ();
	}

	// ---- Helpers

	public static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject go = new GameObject (name);
		if (parent != null) {
			go.transform.SetParent (parent.transform, false);
		}
		if (!active) {
			go.SetActive (false);
		}
		return go;
	}

	public static GameObject Make (string name, float x, float y, float z) {
		GameObject go = Make (name);
		go.transform.position = new Vector3 (x, y, z);
		return go;
	}

	/// <summary>Children that the filler fills by name; an "-" before a name makes it start hidden.</summary>
	static void Kids (GameObject parent, params string[] names) {
		foreach (string name in names) {
			if (name.StartsWith ("-")) {
				Make (name.Substring (1), parent, false);
			} else {
				Make (name, parent);
			}
		}
	}

	/// <summary>A blank asset (sprite, clip, texture, material) with a name.</summary>
	public static T Asset<T> (string name) where T : UnityEngine.Object {
		T asset = (T)Activator.CreateInstance (typeof (T));
		asset.name = name;
		return asset;
	}

	/// <summary>A looping clip (idle, run): it plays until another clip takes over.</summary>
	public const float Loop = float.PositiveInfinity;

	/// <summary>Clips by name and length in seconds, e.g. Clips (anim, "idle", Loop, "shot", 0.6f).</summary>
	public static Animation Clips (Animation anim, params object[] nameAndLength) {
		List<string> names = new List<string> ();
		for (int i = 0; i + 1 < nameAndLength.Length; i += 2) {
			string name = (string)nameAndLength[i];
			AnimationClip clip = Asset<AnimationClip> (name);
			clip.length = Convert.ToSingle (nameAndLength[i + 1]);
			anim.AddClip (clip, name);
			names.Add (name);
		}
		clipNames[anim] = names.ToArray ();
		return anim;
	}

	/// <summary>A pickup or trigger: a trigger sphere of that radius at a world point.</summary>
	static GameObject Trigger (string name, float x, float radius) {
		GameObject go = Make (name, x, 0, 0);
		SphereCollider col = go.AddComponent<SphereCollider> ();
		col.radius = radius;
		col.isTrigger = true;
		return go;
	}

	/// <summary>An on-screen button whose click runs what the scene wired to it (Unity's OnClick list).</summary>
	public class HostButton : MonoBehaviour {
		public Action onClick;

		public void OnClick () {
			onClick ();
		}
	}

	static void Button (string name, GameObject parent, Action onClick) {
		Make (name, parent).AddComponent<HostButton> ().onClick = onClick;
	}

	static GameObject Obj (string name) {
		return Host.Find (name);
	}

	// ---- Scene 0: the menu

	static void Menu () {
		GUIscript2 gui = Gui (true);
		// What only a level has stays empty in the menu.
		foreach (string field in new [] { "_CRCGUI", "TouchCameraScript", "terrainObj", "mazeAnimations", "ThirdPCamera", "Map2DCamera",
			"Map2DPointer", "MapRadar", "MapOffButton", "MapButton", "healthbar", "healthbar_fadeout", "CamF_grayscale" }) {
			leaveEmpty.Add ("GUIscript2." + field);
		}

		Make ("menuSounds").AddComponent<AudioSource> ().gameObject.AddComponent<menuSounds> ();
		Make ("countdownTimer24h").AddComponent<countdownTimer24h> ();
		UnityAdsShowMeAd ads = Services ();
		Make ("UnityAdsStart3DMwar").AddComponent<UnityAdsStart3DMwar> ();

		// The weapon on show, turning, and the enemy standing by
		GameObject weapons = Make ("instWeapon", 0, 0, 5);
		weapons.AddComponent<instWeapon> ();
		Kids (weapons, "weapon_gun", "-weapon_rifle", "-weapon_shotgun", "-weapon_minigun", "-weapon_howitzer");
		Make ("rotateGuns").AddComponent<rotateGuns> ();
		GameObject enemy = Make ("animEnemyMenu", 3, 0, 6);
		Clips (enemy.AddComponent<Animation> (), "idleStandAiming", Loop);
		enemy.AddComponent<animEnemyMenu> ();

		Make ("neverSleep").AddComponent<neverSleep> ();
		Make ("InternetChecker").AddComponent<InternetChecker> ();
		Make ("Gold1000end").AddComponent<Gold1000end> ();
		Make ("popup_1000gold", Obj ("GUIscript2"), false);
		Make ("shopScript").AddComponent<shopScript> ();

		// Buttons the menu wires to several calls at once
		GameObject menu = Obj ("MenuOnScreenGUI");
		Button ("Button_Play", menu, () => {
			Obj ("PopupMenu_Weapons").SetActive (true);
			gui.WeaponsPanel.StartTween ();
			gui.WeaponsContent.StartTween ();
			gui.Gold_Indicator.SetActive (true);
			gui.setGoldBackgroundTween ();
			gui.Weapon_Button_Highlighter ();
			gui.ImInWeapons ();
		});
		Button ("Button_Shop", menu, () => {
			gui.PopupMenu_Shop.SetActive (true);
			gui.setShopTween ();
			gui.Gold_Indicator.SetActive (true);
			gui.setGoldBackgroundTween ();
			gui.Shop_Gold_Button ();
			gui.ImInShop ();
			gui.wasInShop ();
			gui.Audio_Menu_Tick ();
		});
		Button ("Button_Settings", menu, () => {
			gui.PopupMenu_Settings.SetActive (true);
			gui.SettingsPanel.StartTween ();
			gui.SettingsContent.StartTween ();
			gui.Settings_Button_Selector ();
			gui.ImInSettings ();
			gui.Audio_Menu_Tick ();
		});
		Button ("Button_GPG", Obj ("PopupMenu_GPG"), () => {
			gui.PopupMenu_GPG.SetActive (false);
			gui.PopupMenu_GPG_OFF.SetActive (true);
			gui.AchvButton.StartTween ();
			gui.LeadButton.StartTween ();
			gui.ImInGPG ();
		});
		Button ("Button_Weapon_Buy", Obj ("PopupMenu_Weapons"), () => {
			gui.Weapon_Button_Buy_Selector ();
			gui.SetUnlockedLevels ();
		});
		Button ("Button_Quit_No", Obj ("PopupMenu_Quit"), () => gui.PopupMenu_Quit.SetActive (false));
		Button ("Button_DailyReward_5", Obj ("PopupMenu_DailyReward"), () => {
			gui.UpdateScoreDailyReward_5_static ();
			gui.PopupMenu_DailyReward.SetActive (false);
			gui.Audio_Menu_Purchase ();
		});
		Button ("Button_DailyReward_Video", Obj ("PopupMenu_DailyReward"), () => {
			ads.RewardBool ();
			ads.ShowUnityAds ();
		});
	}

	/// <summary>
	/// The GUIscript2 object and its screens: everything a scene shows starts as the scene has it
	/// (popups hidden); the filler adds the Images and Texts by name.
	/// </summary>
	static GUIscript2 Gui (bool menu) {
		GameObject canvas = Make ("GUIscript2");
		GUIscript2 gui = canvas.AddComponent<GUIscript2> ();
		gui.cost_rifle = 10;
		gui.cost_shotgun = 150;
		gui.cost_minigun = 250;
		gui.cost_rpg7 = 350;

		Kids (Make ("LoadingScreen", canvas, false), "LoadingScreen_ProgressBar", "LoadingScreen_Text");
		GameObject hud = Make ("OnScreenGUI", canvas);
		Kids (Make ("Gold_Indicator", menu ? canvas : hud), "DisplayCounter");
		Make ("GoldBackgroundTween", canvas, false).AddComponent<GUIEffects> ();
		GameObject menuGui = Make ("MenuOnScreenGUI", canvas, menu);
		Kids (menuGui, "MuteButton", "-UnMuteButton", "-shop_newItem", "ButtonsContent");
		Make ("menuButtonsTween", menuGui).AddComponent<GUIEffects> ();

		Make ("PopupMenu", canvas, false);
		GameObject dead = Make ("PopupMenu_MazeDead", canvas, false);
		Kids (Make ("PopupMenu_Retry", canvas, false), "PopupMenu_Retry_Button");
		GameObject lives = Make ("PopupMenu_MoreLives", canvas, false);
		Kids (lives, "TimerLivesCounter");
		Kids (menu ? lives : dead, "WatchVidAd");
		Panels (lives, "MoreLivesPanel", "MoreLivesContent");
		GameObject heart = Make ("HeartNcounter", canvas, false);
		Kids (heart, "heart", "LivesCounter");
		Panels (heart, "HeartNcounterContent");
		Kids (Make ("WarmUpTimerTextGameObject", canvas, false), "WarmUpTimerText");

		GameObject shop = Make ("PopupMenu_Shop", canvas, false);
		Panels (shop, "ShopPanel", "ShopContent");
		Kids (shop, "button_shop_gold", "button_shop_others", "button_shop_uniforms",
			"-offline_shop_text", "offline_shop_gold", "offline_shop_others", "offline_shop_uniforms", "offline_shop_content");
		Kids (Make ("shop_gold_menu", shop), "button_shop_videoad", "button_shop_videoad_tv", "TimerAds",
			"priceForGold_50", "priceForGold_50_currency", "priceForGold_200", "priceForGold_200_currency",
			"priceForGold_500", "priceForGold_500_currency", "priceForGold_1000", "priceForGold_1000_currency",
			"priceForGold_2500", "priceForGold_2500_currency", "priceForGold_5000", "priceForGold_5000_currency");
		Kids (Make ("shop_others_menu", shop, false), "fb_icon", "removeAd_icon", "unlockLevels_icon",
			"priceForAds", "priceForAds_currency", "priceForUnlockedLevels", "priceForUnlockedLevels_currency");
		Kids (Make ("shop_uniforms_menu", shop, false), "button_shop_uniform_default",
			"-shop_button_uniform_green", "-shop_button_uniform_city", "-shop_button_uniform_desert", "-shop_button_uniform_pink",
			"shop_text_uniform_green", "shop_text_uniform_city", "shop_text_uniform_desert", "shop_text_uniform_pink",
			"button_shop_uniform_green", "button_shop_uniform_city", "button_shop_uniform_desert", "button_shop_uniform_pink");
		Make ("PopupMenu_NoInternetVideo", canvas, false);
		Button ("Button_NoInternet_OK", Obj ("PopupMenu_NoInternetVideo"), () => Obj ("PopupMenu_NoInternetVideo").SetActive (false));

		GameObject settings = Make ("PopupMenu_Settings", canvas, false);
		Panels (settings, "SettingsPanel", "SettingsContent");
		Kids (settings, "button_settings_fastest", "button_settings_good", "button_settings_beautiful");
		Make ("PopupMenu_Quit", canvas, false);
		GameObject weapons = Make ("PopupMenu_Weapons", canvas, false);
		Panels (weapons, "WeaponsPanel", "WeaponsContent");
		Kids (weapons, "weapon_gun_menu", "-weapon_rifle_menu", "-weapon_shotgun_menu", "-weapon_minigun_menu", "-weapon_howitzer_menu",
			"button_weapon_gun", "button_weapon_rifle", "button_weapon_shotgun", "button_weapon_minigun", "button_weapon_howitzer",
			"button_buy_weapon");
		Kids (Make ("PopupMenu_LevelChoose", canvas, false), "ChooseLevel_Gray_Tut", "ChooseLevel_Gray_1", "ChooseLevel_Gray_2",
			"ChooseLevel_Gray_3", "ChooseLevel_Gray_4", "ChooseLevel_Gray_5", "ChooseLevel_Gray_V", "-ChooseLevel_V_unhide");
		Make ("PopupMenu_DailyReward", canvas, false);
		Make ("PopupMenu_Return_Button", canvas, false);
		Make ("PopupMenu_TooMuchGold", canvas, false);
		Make ("PopupMenu_GPG", canvas, menu);
		Panels (Make ("PopupMenu_GPG_OFF", canvas, false), "AchvButton", "LeadButton");
		Make ("PopupMenu_GPG_ACHV", canvas, false);
		Make ("PopupMenu_GPG_LEAD", canvas, false);
		if (!menu) {
			Kids (hud, "MapButton", "DisplayTimer");
			Kids (Make ("healthbar_fadeout", hud), "healthbar");
			Kids (Make ("Map2DPointer", canvas, false), "MapOffButton");
			Make ("MapRadar", canvas, false);
		}
		Make ("fadeCanvasGroup", canvas).AddComponent<CanvasGroup> ().alpha = 0;
		Make ("fadeCanvasGroup_MazeDead", canvas).AddComponent<CanvasGroup> ().alpha = 0;
		return gui;
	}

	static void Panels (GameObject parent, params string[] names) {
		foreach (string name in names) {
			Make (name, parent).AddComponent<GUIEffects> ();
		}
	}

	/// <summary>The lives and video countdowns, ads, achievements and analytics that every scene has.</summary>
	static UnityAdsShowMeAd Services () {
		Make ("countdownTimer25min").AddComponent<countdownTimer25min> ();
		Make ("countdownTimerAds").AddComponent<countdownTimerAds> ();
		UnityAdsShowMeAd ads = Make ("UnityAdsShowMeAd").AddComponent<UnityAdsShowMeAd> ();
		Make ("adsRemovedScript").AddComponent<adsRemovedScript> ();
		Make ("GPautentication").AddComponent<GPautentication> ();
		Make ("GoogleAnalytics").AddComponent<GoogleAnalytics> ();
		return ads;
	}

	// ---- Scenes 1 to 6: the common level parts

	static void Level (int index) {
		GUIscript2 gui = Gui (false);
		GameObject hud = Obj ("OnScreenGUI");
		string scene = Engine.SceneNames[index];

		// The player
		GameObject player = Make ("Character");
		player.tag = "Player";
		CharacterController controller = player.AddComponent<CharacterController> ();
		Animation anim = Clips (player.AddComponent<Animation> (), "idle", Loop, "run", Loop, "jump_maze", 1f,
			"hit_maze", 0.5f, "hit_ground_maze", 1.5f);
		player.AddComponent<AudioSource> ();
		player.AddComponent<CameraRelativeControl> ().character = controller;
		player.AddComponent<animationsMaze> ().anim2 = anim;
		player.AddComponent<audioFootsteps> ();
		player.AddComponent<instCharacter> ();
		player.AddComponent<mazeUniforms> ();
		player.AddComponent<instWeapon> ();
		GameObject pivot = Make ("targetDefault", player);
		pivot.transform.localPosition = new Vector3 (0, 1.6f, 0);
		GameObject fightPivot = Make ("targetForFight", player);
		fightPivot.transform.localPosition = new Vector3 (0.8f, 1.7f, 1f);
		Make ("bulletImpactMaze", player, false);

		// The soldiers (the first shows unless another is saved) and the default one's body parts
		GameObject soldier = Make ("maze_character", player);
		Kids (player, "-maze_character_moro", "-maze_character_doogie", "-maze_character_devil", "-maze_character_african", "-maze_character_mazecraft");
		foreach (string part in new [] { "maze_tulow", "maze_rekaP", "maze_rekaL", "maze_nogaP", "maze_nogaL", "maze_helm" }) {
			Renderer body = Make (part, soldier).AddComponent<Renderer> ();
			// The arms wear the uniform on their second material.
			body.materials = part.StartsWith ("maze_reka")
				? new [] { Asset<Material> ("skin"), Asset<Material> ("uniform") }
				: new [] { Asset<Material> (part == "maze_helm" ? "helm" : "uniform") };
		}

		// The weapons in hand with their animations
		GameObject gun = Make ("weapon_gun", player);
		gun.AddComponent<animGun> ().anim4 = gun.AddComponent<Animator> ();
		GameObject rifle = Make ("weapon_rifle", player, false);
		rifle.AddComponent<animRifle> ().anim3 = rifle.AddComponent<Animator> ();
		GameObject shotgun = Make ("weapon_shotgun", player, false);
		shotgun.AddComponent<animShotgun> ().animSh = Clips (shotgun.AddComponent<Animation> (), "shot", 0.6f);
		GameObject minigun = Make ("weapon_minigun", player, false);
		minigun.AddComponent<animMinigun> ().animMi = Clips (minigun.AddComponent<Animation> (), "shot", 0.3f, "reload", 1f);
		GameObject howitzer = Make ("weapon_howitzer", player, false);
		howitzer.AddComponent<animHowitzer> ().animHo = howitzer.AddComponent<Animator> ();

		// The held turn arrows
		Make ("PointerL1", hud).AddComponent<PointerListener> ();
		Make ("PointerL2", hud).AddComponent<PointerListener> ();

		// The camera behind the player, with its screen effects off
		GameObject cam = Make ("Main Camera", 0, 1.6f, -10);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera> ();
		cam.AddComponent<AudioListener> ();
		SmoothFollow follow = cam.AddComponent<SmoothFollow> ();
		follow.target = pivot.transform;
		follow.targetDefault = pivot.transform;
		follow.targetForFight = fightPivot.transform;
		cam.AddComponent<CameraFilterPack_FX_EarthQuake> ().enabled = false;
		cam.AddComponent<CameraFilterPack_TV_50> ().enabled = false;
		cam.AddComponent<CameraFilterPack_TV_80> ().enabled = false;
		cam.AddComponent<CameraFilterPack_Color_GrayScale> ().enabled = false;

		// The map camera: a pivot that one finger pans, the camera looking down from it
		GameObject mapPivot = Make ("MapCamera", 0, 0, 0);
		GameObject map = Make ("Map2DCamera", mapPivot, false);
		map.transform.localPosition = new Vector3 (0, 100, 0);
		Camera mapCam = map.AddComponent<Camera> ();
		mapCam.orthographic = true;
		mapCam.orthographicSize = new [] { 0, 45.93f, 45.93f, 45.93f, 59.9f, 66.4f, 71.8f }[index];
		map.AddComponent<TouchCameraC> ().cam = mapCam;

		// Sounds, timers and ads
		Make ("musicSwitcher").AddComponent<AudioSource> ().gameObject.AddComponent<musicSwitcher> ();
		Services ();

		// The radar sweeping over enemies, and its blip prefab kept out of the way: each blip
		// fades out within a sweep of the line (2 s)
		GameObject radar = Make ("Radar2D", hud);
		radar.AddComponent<Radar2D> ().Player = player.transform;
		Make ("RotatingLine", radar);
		GameObject bleep = Make ("Bleep", 0, -10000, 0);
		bleep.AddComponent<Image> ();
		bleep.AddComponent<FadeOut> ();

		// Pickups and the start line, at negative x, 60 apart
		GameObject start = Make ("timer", -60, 0, 0);
		BoxCollider line = start.AddComponent<BoxCollider> ();
		line.size = new Vector3 (8, 4, 1);
		line.isTrigger = true;
		start.AddComponent<timer> ().boxCollStart = line;

		Make ("destroyGoldbars").AddComponent<destroyGoldbars> ();
		for (int i = 1; i <= 3; i++) {
			Gold ("goldbar_" + scene + "_" + i, -60 - 60 * i, false);
		}
		Gold ("hiddengold_" + scene, -300, true);

		GameObject dynamite = Make (index == 1 ? "dinamyte_Level_Tutorial" : "dynamite_" + scene, -360, 0, 0);
		BoxCollider box = dynamite.AddComponent<BoxCollider> ();
		box.isTrigger = true;
		dynamiteScript dyn = dynamite.AddComponent<dynamiteScript> ();
		dyn.boxColl = box;
		dyn.dynamiteObj = Make ("dynamiteObj", dynamite);
		dyn.particleObj = Make ("particleObj", dynamite);
		dyn.infoGraf = Make ("infoGraf", hud, false);
		dyn.canvasDyna = dyn.infoGraf.AddComponent<CanvasGroup> ();

		Make ("Terrain").AddComponent<Terrain> ();
	}

	static void Gold (string name, float x, bool hidden) {
		GameObject bar = Trigger (name, x, 1f);
		GemCounter gem = bar.AddComponent<GemCounter> ();
		gem.dontRotate = hidden;
		gem.goldbarObj = Make ("goldbarObj", bar, false);
	}

	// ---- The field filler

	/// <summary>
	/// Fills every still-empty field of the game's scripts the way a scene has it: a component
	/// field takes that component of the object named after the field (added if missing); with no
	/// such object, the scene's one component of that type; else an object of that name is made.
	/// GameObject and Transform fields take the object of that name (made if missing); assets a
	/// blank one named after the field; arrays and lists empty; text empty.
	/// </summary>
	static void Fill () {
		Assembly game = typeof (GUIscript2).Assembly;
		built = Engine.Objects.SelectMany (Engine.ComponentsOf).ToList ();
		HashSet<Component> done = new HashSet<Component> ();
		bool more = true;
		while (more) {
			more = false;
			foreach (GameObject go in Engine.Objects) {
				foreach (Component c in Engine.ComponentsOf (go)) {
					if (c is MonoBehaviour && c.GetType ().Assembly == game && done.Add (c)) {
						FillFields (c);
						more = true;
					}
				}
			}
		}
	}

	/// <summary>The components the builders made, before the filler adds its own.</summary>
	static List<Component> built;

	static void FillFields (Component c) {
		foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			if (f.IsInitOnly || f.IsDefined (typeof (NonSerializedAttribute), false) || f.GetValue (c) != null || leaveEmpty.Contains (c.GetType ().Name + "." + f.Name)) {
				continue;
			}
			object value = Value (f.FieldType, f.Name);
			if (value != null) {
				f.SetValue (c, value);
			}
		}
	}

	static object Value (Type t, string field) {
		string name;
		if (!alias.TryGetValue (field, out name)) {
			name = field;
		}
		if (t == typeof (GameObject)) {
			return Obj (name) ?? Make (name);
		}
		if (t == typeof (Transform)) {
			return (Obj (name) ?? Make (name)).transform;
		}
		if (typeof (Component).IsAssignableFrom (t)) {
			GameObject go = Obj (name);
			List<Component> all = built.Where (t.IsInstanceOfType).ToList ();
			if (go == null && all.Count == 1) {
				return all[0];
			}
			if (go == null) {
				if (t.IsAbstract) {
					return null;
				}
				go = Make (name);
				if (typeof (Collider).IsAssignableFrom (t)) {
					go.transform.position = new Vector3 (0, -1000, 0);
				}
			}
			Component own = Engine.ComponentsOf (go).FirstOrDefault (t.IsInstanceOfType);
			if (own == null && !t.IsAbstract) {
				Type need;
				if (needs.TryGetValue (t, out need)) {
					go.AddComponent (need);
				}
				own = go.AddComponent (t);
			}
			return own;
		}
		if (typeof (UnityEngine.Object).IsAssignableFrom (t) && !t.IsAbstract) {
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance (t);
			asset.name = field;
			return asset;
		}
		if (t == typeof (string)) {
			return "";
		}
		if (t.IsArray) {
			return Array.CreateInstance (t.GetElementType (), 0);
		}
		if (t.IsGenericType && t.GetGenericTypeDefinition () == typeof (List<>)) {
			return Activator.CreateInstance (t);
		}
		return null;
	}
}
