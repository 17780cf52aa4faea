using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene-specific parts of the tutorial and the five levels, built on the common level parts
/// that Scenes made. Everything with a collider stands on the x axis, 60 apart (x = 60, 120, …),
/// except the few pairs meant to touch (a dodge target, the tank and where it lands, the boss's
/// obstacle). Fields that must point at one of several same-type parts are set here; Scenes fills
/// the rest.
/// </summary>
public static class Story {

	static GameObject player, hud, canvas, mainCamera;
	static float x;
	static List<MonoBehaviour> bars = new List<MonoBehaviour> ();
	static List<GameObject> barObjects = new List<GameObject> ();

	public static void Build (int index) {
		player = Host.Find ("Character");
		hud = Host.Find ("OnScreenGUI");
		canvas = Host.Find ("GUIscript2");
		mainCamera = Host.Find ("Main Camera");
		x = 0;
		bars.Clear ();
		barObjects.Clear ();

		// Only the enemy's own type of health bar is set; the others stay empty, as in the scene.
		foreach (string type in new [] { "EnemySight", "animEnemy" }) {
			foreach (string bar in new [] { "tulsgorn", "arkhan", "pirateboss", "pirate", "boss" }) {
				Scenes.LeaveEmpty (type + "._GUI_healthbar_" + bar);
			}
		}
		Scenes.LeaveEmpty ("animEnemy.rb", "animEnemy.projectileBoss", "animEnemy.shotPosBoss", "animEnemy.projectileTargetBoss",
			"tutorial_trigger_gold_hidden._EnemySightArkhan", "EnemySight.character");

		// What a shot shows, shared by every enemy's ShootEnemy
		Make ("_shootmode", hud, false);
		Make ("getClosePicto", hud, false);
		foreach (string name in new [] { "bulletImpact", "fireMuzzle", "fireMuzzle_Gun", "fireMuzzle_Shotgun", "fireMuzzle_Minigun",
			"smoke_Howitzer", "explosion_Howitzer" }) {
			Make (name, player, false);
		}
		Make ("shotPos", player).transform.localPosition = new Vector3 (0.3f, 1.4f, 0.8f);
		Prefab ("projectile", 60);

		if (index == 1) {
			Tutorial ();
		} else {
			Level (index);
		}

		// Each health bar hides the others while its enemy is hit
		for (int i = 0; i < bars.Count; i++) {
			List<GameObject> others = new List<GameObject> (barObjects);
			others.RemoveAt (i);
			Set (bars[i], "other_healthbars", others.ToArray ());
		}
	}

	// ---- 1 "tutorial"

	static void Tutorial () {
		// The typed intro: its camera, the text and the screen it fades
		GameObject typingCamera = Make ("cameraPlayera", null, false);
		AudioListener typingListener = typingCamera.AddComponent<AudioListener> ();
		GameObject typingScreen = Make ("typingScreen", canvas);
		CanvasGroup typingFade = typingScreen.AddComponent<CanvasGroup> ();
		GameObject typer = Make ("TextTyper", typingScreen);
		typer.AddComponent<Text> ().text = "SOMEWHERE IN THE DESERT...";
		AudioSource typeSound = typer.AddComponent<AudioSource> ();
		TextTyper textTyper = typer.AddComponent<TextTyper> ();
		textTyper.audioSource = typeSound;
		textTyper.audiolistenerTyper = typingListener;
		textTyper.fadeCanvasGroupWriter = typingFade;
		textTyper.cameraPlayera = typingCamera;
		textTyper.typingScreen = typingScreen;

		// The player waits for the helicopter, with the HUD and the player's camera off
		player.SetActive (false);
		mainCamera.SetActive (false);
		hud.SetActive (false);
		AudioListener playerListener = mainCamera.GetComponent<AudioListener> ();

		// The helicopter flies along x over the camera trigger to the landing trigger
		GameObject heli = Make ("AH", X ());
		heli.SetActive (false);
		heli.tag = "AHeli";
		heli.AddComponent<SphereCollider> ().radius = 1;
		heli.AddComponent<Rigidbody> ().velocity = new Vector3 (20, 0, 0);
		GameObject heliCam = Make ("heliDefaultCam", heli);
		AudioListener heliListener = heliCam.AddComponent<AudioListener> ();
		GameObject heliPlayer = Make ("HeliPlayerObject", heli);
		GameObject secondCam = Make ("heliCutSceneCam", null, false);
		AudioListener secondListener = secondCam.AddComponent<AudioListener> ();
		secondListener.enabled = false;
		textTyper.helicopter = heli;

		heliCutSceneCamChange camChange = Trigger ("heliCutSceneCamChange", 10).AddComponent<heliCutSceneCamChange> ();
		camChange.heliDefaultCam = heliCam;
		camChange.heli2ndCam = secondCam;
		camChange.audioListenerDefault = heliListener;
		camChange.audioListener2ndCAM = secondListener;
		camChange.locationInfoGraf = Make ("locationInfoGraf", canvas, false);

		GameObject blob = Make ("tutorial_player_blob", null, false);
		GameObject firstInfo = Make ("first_infographic", canvas, false);
		trigger_player_heli landing = Trigger ("trigger_player_heli", 3).AddComponent<trigger_player_heli> ();
		landing.PlayerObject = player;
		landing.PlayerObjectCamera = mainCamera;
		landing.HeliPlayerObject = heliPlayer;
		landing.AHObject = heli;
		landing.TutorialFirstInfo = firstInfo;
		landing.blobShad = blob;
		landing.audioListenerPlayer = playerListener;

		// The tutorial's signs, each a trigger on the way
		Make ("tutorial_gold_campath", null, false);
		Make ("button_arrows_tutorial", hud);
		Make ("button_arrows_good", hud, false);
		Hidden ("tutorial_graphics", "tutorial_graphics_stop", "tutorial_graphics_left", "tutorial_graphics_right",
			"tutorial_graphics2", "tutorial_graphics_stop2", "tutorial_graphic_attack", "tutorial_tulsgorn_celownik",
			"tutorial_graphic_attack2", "tutorial_infograph_congrats", "tutorial_gold", "tutorial_gold_INFO", "StoryTextUI",
			"CameraPath_enemy", "infografBetterGuns");
		Trigger ("trigger_tutorial", 2).AddComponent<tutorial_trigger> ();
		Make ("trigger_tutorial2").AddComponent<tutorial_trigger2> ();
		Trigger ("trigger_gold", 2).AddComponent<tutorial_trigger_gold> ();
		Trigger ("trigger_gold_movie", 2).AddComponent<tutorial_trigger_gold_hidden> ();
		Trigger ("trigger_congrats_info", 2).AddComponent<tutorial_trigger_congratulations_gold> ();
		Trigger ("trigger_tutorial_ATTACK", 2).AddComponent<tutorial_trigger_ATTACK> ();
		Trigger ("trigger_tutorial_ATTACK2", 2).AddComponent<tutorial_trigger_ATTACK2> ();
		Trigger ("enemy_zoom_cam", 2).AddComponent<enemyCameraZoom> ();

		// The one-shot target: a tap shows the muzzle flash and impact; its fall (animEnemy's
		// FallAnimation) is empty, so it stays standing, and it never fights
		GameObject target = Make ("enemy_1shot", X ());
		target.AddComponent<SphereCollider> ().radius = 1;
		EnemyClips (target);
		EnemySight targetSight = target.AddComponent<EnemySight> ();
		targetSight.Maze = player.transform;
		targetSight.MazeForTowards = player.transform;
		targetSight.EnemyTransformParent = target.transform;
		targetSight._EnemyCharacterAnim = target;
		targetSight.col = target.GetComponent<SphereCollider> ();
		animEnemy targetScript = target.AddComponent<animEnemy> ();
		targetScript._EnemySight = targetSight;
		targetScript.EnemyTargetPosition = target.transform;
		targetScript.enemyMuzzle = Make ("enemy_1shot_muzzle", target, false);
		targetScript.bloodAfterDeath = Make ("enemy_1shot_blood", target, false);
		targetSight._animEnemy = targetScript;
		target.AddComponent<ShootEnemyOneShot> ();

		GameObject tulsgorn = Enemy ("TULSGORN", 15, true);
		Make ("infografAfterKill").AddComponent<infografAfterKill> ().tulsgornObj = tulsgorn;

		Trigger ("trigger_firstLevel", 2).AddComponent<trigger_firstLevel> ();

		tutorial_switcher switcher = Make ("tutorial_switcher").AddComponent<tutorial_switcher> ();
		switcher.tutorial_AH = heli;
		switcher.tutorial_player = player;
		switcher.tutorial_playercamera = mainCamera;
		switcher.heliCutSceneCam = secondCam;
		switcher.typingScreen = typingScreen;
		switcher.first_infographic = firstInfo;
	}

	// ---- 2 to 6 "level1" to "level5"

	static void Level (int index) {
		int level = index - 1;

		// That level's opening cutscene and Arthur, who runs to his mark and then to the truck
		GameObject cutscene = Trigger (level == 1 ? "trigger_cutscenes" : "trigger_cutscenes_lvl" + level, 2);
		GameObject arthur = Make ("Arthur", X ());
		arthur.SetActive (false);
		arthur.AddComponent<SphereCollider> ().radius = 0.5f;
		Scenes.Clips (arthur.AddComponent<Animation> (), "standRunNoAim", Scenes.Loop);
		arthur.AddComponent<AudioSource> ();
		arthurRun run = arthur.AddComponent<arthurRun> ();
		run.speedTowardsTarget = 8;
		run.ArthurPos = arthur.transform;
		run.ArthurObjectLvl5 = arthur;
		run.ArthurDynamitesHandLvl5 = Make ("ArthurDynamitesHandLvl5", arthur);
		run.ArthurRifleHandLvl5 = Make ("ArthurRifleHandLvl5", arthur, false);
		run.ArthurL_Thigh = Make ("ArthurL_Thigh", arthur).transform;
		run.ArthurR_Thigh = Make ("ArthurR_Thigh", arthur).transform;
		Make ("ArthurDynamitesLvl5", null, false);
		Trigger ("ArthurTarget", 1).tag = "arthur";
		Trigger ("ArthurTargetTruck", 1).tag = "arthurtruck";
		Make ("cutsceneCamPath", null, false);
		Make ("arthurInfo", canvas, false);
		switch (level) {
		case 1:
			cutscene.AddComponent<trigger_cutscenes> ().arthurObj = arthur;
			break;
		case 2:
			trigger_cutscenes_lvl2 lvl2 = cutscene.AddComponent<trigger_cutscenes_lvl2> ();
			lvl2.arthurObj = arthur;
			lvl2.cutsceneGold = Make ("cutsceneGold", null, false);
			break;
		case 3:
			cutscene.AddComponent<trigger_cutscenes_lvl3> ().arthurObj = arthur;
			break;
		case 4:
			cutscene.AddComponent<trigger_cutscenes_lvl4> ().arthurObj = arthur;
			break;
		case 5:
			trigger_cutscenes_lvl5 lvl5 = cutscene.AddComponent<trigger_cutscenes_lvl5> ();
			lvl5.cameraPlayer = mainCamera;
			Make ("cameraStart", null, false).AddComponent<Camera> ();
			Make ("lvl5_infospeech", canvas, false);
			Make ("pathCamera", null, false);
			break;
		}
		// Level 5's Arthur comes out when the player passes; the other levels keep the place free
		if (level == 5) {
			Trigger ("spawnArthurlvl5", 2).AddComponent<spawnArthurlvl5> ().arthurToSpawn = arthur;
		} else {
			X ();
		}

		// The enemies: a Tulsgorn on guard, a pirate that comes out of the ground, a pirate boss
		// that appears and dodges, four Arkhans that appear and run at the player
		Enemy ("TULSGORN", 15, true);
		GameObject testSpawn = Trigger ("testSpawner", 2);
		testSpawn.AddComponent<testSpawner> ().tulsgornobject = Enemy ("PIRATE_RAGDOLL", 15, false);
		GameObject spawn = Trigger ("spawnEnemy", 2);
		GameObject pirateBoss = Enemy ("PIRATE_BOSS_RAGDOLL", 15, false);
		spawn.AddComponent<spawnEnemy> ().enemyToSpawn = pirateBoss;
		GameObject dodgeTarget = Make ("PIRATE_BOSS_RAGDOLL_target", x, 0, 5);
		dodgeTarget.AddComponent<SphereCollider> ().isTrigger = true;
		animEnemy pirateBossAnim = pirateBoss.GetComponent<animEnemy> ();
		pirateBossAnim._EnemySight.isDodgeRight = true;
		pirateBossAnim.EnemyTargetPosition = dodgeTarget.transform;
		pirateBoss.AddComponent<triggerAnimAfterReachTarget> ();
		spawn4arkhans spawn4 = Trigger ("spawn4arkhans", 2).AddComponent<spawn4arkhans> ();
		spawn4.enemyToSpawn1 = Enemy ("ARKHAN", 15, false);
		spawn4.enemyToSpawn2 = Enemy ("ARKHAN", 15, false);
		spawn4.enemyToSpawn3 = Enemy ("ARKHAN", 15, false);
		spawn4.enemyToSpawn4 = Enemy ("ARKHAN", 15, false);

		// The siren and Arkhan on the mountain, a mine, the tank that blows up and lands
		GameObject mountain = Trigger ("turnArkhanMountain", 2);
		mountain.AddComponent<AudioSource> ();
		mountain.AddComponent<turnArkhanMountain> ().Siren = Scenes.Asset<AudioClip> ("Siren");
		Make ("arkhanMountain", null, false);

		GameObject mine = Trigger ("landMine", 2);
		landMine mineScript = mine.AddComponent<landMine> ();
		mineScript.landmineObject = Make ("landmineObject", mine, false);
		mineScript.landmine_boom = Scenes.Asset<AudioClip> ("landmine_boom");

		GameObject tank = Trigger ("tank", 3);
		tank.tag = "tank";
		tankExplosion explosion = tank.AddComponent<tankExplosion> ();
		explosion.rb = tank.AddComponent<Rigidbody> ();
		explosion._asource = tank.AddComponent<AudioSource> ();
		explosion._asource.clip = explosion.kaboom = Scenes.Asset<AudioClip> ("kaboom");
		explosion._asourceFire = tank.AddComponent<AudioSource> ();
		explosion.flamethrowerSound = Scenes.Asset<AudioClip> ("flamethrowerSound");
		explosion.fireSound = Scenes.Asset<AudioClip> ("fireSound");
		explosion.tankObj = Make ("tankObj", tank);
		explosion.explosionParticle = Make ("explosionParticle", tank, false);
		explosion.flameParticle = Make ("flameParticle", tank);
		explosion.fireParticle = Make ("fireParticle", tank, false);
		// The blast throws the tank up (no gravity here) into where it "lands", 8 above
		GameObject ground = Make ("tankHitGround", x, 8, 0);
		SphereCollider groundCol = ground.AddComponent<SphereCollider> ();
		groundCol.isTrigger = true;
		groundCol.radius = 1;
		tankHitGround hit = ground.AddComponent<tankHitGround> ();
		hit.asourceHit = ground.AddComponent<AudioSource> ();
		hit.hitGround = Scenes.Asset<AudioClip> ("hitGround");

		// One-time sounds and achievements, each chosen by its object's name
		foreach (string name in new [] { "playAudioBird", "playAudioHorrorGate", "Audio Source_TURNaround",
			"Audio Source_dynamiteDistance", "playAudioAtPoint" }) {
			GameObject sound = Trigger (name, 2);
			playAudioAtPoint play = sound.AddComponent<playAudioAtPoint> ();
			play.aSource = sound.AddComponent<AudioSource> ();
			play.clip = Scenes.Asset<AudioClip> (name + "_clip");
		}
		foreach (string name in new [] { "love", "mechanic", "mines", "gotTime", "secret2" }) {
			Trigger ("achievementTrig_" + name, 2).AddComponent<achievementsTrigger> ();
		}

		// The location's name typed at the start (in level 5 after the boss's speech), the
		// fade-in and a bloom colour
		GameObject location = Make ("textTyperLocations", canvas, level != 5);
		location.AddComponent<Text> ().text = "LEVEL " + level;
		textTyperLocations typing = location.AddComponent<textTyperLocations> ();
		typing.audioSource = location.AddComponent<AudioSource> ();
		typing.fadeCanvasGroupWriter = location.AddComponent<CanvasGroup> ();
		typing.audiolistenerTyper = mainCamera.GetComponent<AudioListener> ();
		GameObject fadeIn = Make ("FadeOut", canvas);
		fadeIn.AddComponent<Image> ().color = new Color (0, 0, 0, 1);
		fadeIn.AddComponent<FadeOut> ().endAlpha = 0;
		Make ("BloomObject").AddComponent<BloomObject> ();

		// Level 4's boss cutscene: trigger_BossCutscene's terrain change acts in scene 5 only
		if (level == 4) {
			Trigger ("trigger_BossCutscene", 2).AddComponent<trigger_BossCutscene> ().monsterRoar = Scenes.Asset<AudioClip> ("monsterRoar");
			Make ("bossObj", null, false);
			Make ("bossSpeech", canvas, false);
		}
		if (level == 5) {
			Ending (location, arthur);
		}
	}

	// ---- 6 "level5": the boss and the ending

	static void Ending (GameObject location, GameObject arthur) {
		Host.Find ("trigger_cutscenes_lvl5").GetComponent<trigger_cutscenes_lvl5> ().typewriteLocation = location;

		GameObject bossFightMusic = Make ("bossFightMusic", null, false);
		instMazeLvl5 inst = Make ("instMazeLvl5").AddComponent<instMazeLvl5> ();
		inst.mazeToInst = player.transform;
		inst.bossFightMus = bossFightMusic;

		// The boss fires shells at the player; the obstacle 10 before it stops those shot from
		// beyond it, and the player takes those shot from the other side
		Prefab ("projectileBoss", 120);
		GameObject boss = Enemy ("BOSS_RAGDOLL", 22, true);
		animEnemy bossAnim = boss.GetComponent<animEnemy> ();
		bossAnim.projectileBoss = Host.Find ("projectileBoss").GetComponent<Rigidbody> ();
		GameObject shotPosBoss = Make ("shotPosBoss", boss);
		shotPosBoss.transform.localPosition = new Vector3 (0, 1.5f, 1.5f);
		bossAnim.shotPosBoss = shotPosBoss.transform;
		bossAnim.projectileTargetBoss = player.transform;
		GameObject obstacle = Make ("obsticleBossProjectile", x - 10, 0, 0);
		SphereCollider obstacleCol = obstacle.AddComponent<SphereCollider> ();
		obstacleCol.isTrigger = true;
		obstacleCol.radius = 1.5f;
		obsticleBossProjectile stop = obstacle.AddComponent<obsticleBossProjectile> ();
		stop._animEnemyBossProjectile = bossAnim;
		stop.obstacleHitParticle = Make ("obstacleHitParticle", obstacle, false);
		player.AddComponent<mazeProjectileHit> ()._animEnemyBossProjectileMaze = bossAnim;

		// After the boss: light the fuse, blow the vault, collect the gold, ride off in the truck
		Hidden ("lightSpot", "lightSpotSecond", "lightSpotThird", "fireDynamite", "infograf1", "infograf2", "infograf3",
			"infograf4", "cinemaBoom", "explosive1", "explosive2", "explosive3", "explosive4", "explosive5", "explosive6",
			"objAlarm", "goldInTruck", "endMenuPopup", "endMusic");
		Make ("goldInVault");
		Make ("roadColliderToOff");
		Make ("endAlarmoff");
		Make ("dynamitesToBlow");
		GameObject alarmLightObj = Make ("objAlarmLight", null, false);
		alarmLight alarm = alarmLightObj.AddComponent<alarmLight> ();
		alarm.spotAlarm = alarmLightObj.AddComponent<Light> ();
		alarm.valueAlarm = 3;
		GameObject finalCam = Make ("cameraFinal", null, false);
		AudioListener finalListener = finalCam.AddComponent<AudioListener> ();
		finalListener.enabled = false;

		finalScene first = Trigger ("TARGET_1_final", 2).AddComponent<finalScene> ();
		first.enabled = false;
		first.lightSpot = Host.Find ("lightSpot");
		first.lightSpotSecond = Host.Find ("lightSpotSecond");
		first.putFire = Host.Find ("fireDynamite");
		first.bossFightMusic = bossFightMusic;
		Trigger ("TARGET_2_vault", 2).AddComponent<finalScene2> ();
		first._finalScene2 = Host.Find ("TARGET_2_vault").GetComponent<finalScene2> ();

		GameObject door = Make ("vaultDoor", X ());
		door.AddComponent<BoxCollider> ().size = new Vector3 (3, 3, 0.5f);
		Scenes.Clips (door.AddComponent<Animation> (), "Take 001", 2f);
		animDoorVault vaultDoor = door.AddComponent<animDoorVault> ();
		vaultDoor.vaultDoor = door.GetComponent<Animation> ();
		vaultDoor.boxCollDoor = door.GetComponent<BoxCollider> ();
		vaultDoor.enabled = false;
		GameObject vault = Make ("vault");
		vault.AddComponent<vaulttest> ().animVault = vault.AddComponent<Animator> ();

		Trigger ("TARGET_3_collect", 2).AddComponent<finalScene2> ();

		GameObject truck = Make ("truck", X ());
		CharacterController truckController = truck.AddComponent<CharacterController> ();
		truckController.radius = 1.5f;
		AudioSource truckSound = truck.AddComponent<AudioSource> ();
		truckSound.clip = Scenes.Asset<AudioClip> ("truckSound");
		truckSound.enabled = false;
		moveTruck drive = truck.AddComponent<moveTruck> ();
		drive.character = truckController;
		drive.TruckTransform = truck.transform;
		drive.TargetTowards = Make ("TargetTowards", 100000, 0, 0).transform;
		drive.enabled = false;

		foreach (string name in new [] { "TARGET_2_vault", "TARGET_3_collect" }) {
			finalScene2 part = Host.Find (name).GetComponent<finalScene2> ();
			part.lightSpotSecond2 = Host.Find ("lightSpotSecond");
			part.dynamitesToBlowTransform = Host.Find ("dynamitesToBlow").transform;
			part.objAlarmLight = alarmLightObj;
			part.animationVault = vaultDoor;
			part.cameraPlayer = mainCamera;
			part.cameraFinal = finalCam;
			part.arthurInTruck = arthur;
			part.mazeTransform = player.transform;
			part.truckTransform = truck.transform;
			part.mazeController = player.GetComponent<CharacterController> ();
			part.audioListenerPlayer = mainCamera.GetComponent<AudioListener> ();
			part.audioListenerCamera = finalListener;
			part.truckSound = truckSound;
		}
	}

	// ---- Enemies

	/// <summary>
	/// An enemy: its body (the collider a tap hits, moved by its own CharacterController), its
	/// clips, animEnemy and ShootEnemy on the root named as ShootEnemy expects; its sight sphere
	/// with EnemySight on a child; its muzzle flash, blood and health bar.
	/// </summary>
	static GameObject Enemy (string name, float sight, bool active) {
		GameObject root = Make (name, X ());
		root.tag = "tulsgorn";
		if (!active) {
			root.SetActive (false);
		}
		CharacterController body = root.AddComponent<CharacterController> ();
		body.radius = name == "BOSS_RAGDOLL" ? 1 : 0.6f;
		EnemyClips (root);
		animEnemy anim = root.AddComponent<animEnemy> ();
		ShootEnemy shoot = root.AddComponent<ShootEnemy> ();

		GameObject eye = Make (name + "_sight", root);
		SphereCollider col = eye.AddComponent<SphereCollider> ();
		col.isTrigger = true;
		col.radius = sight;
		EnemySight look = eye.AddComponent<EnemySight> ();
		look.isTULSGORN = name == "TULSGORN";
		look.isARKHAN = name == "ARKHAN";
		look.isPIRATE_SMALL = name == "PIRATE_RAGDOLL";
		look.isPIRATE_BOSS = name == "PIRATE_BOSS_RAGDOLL";
		look.isBOSS = name == "BOSS_RAGDOLL";
		look.col = col;
		look.Maze = player.transform;
		look.MazeForTowards = player.transform;
		look.EnemyTransformParent = root.transform;
		look._EnemyCharacterAnim = root;
		look.character = body;
		look.speedTowardsMaze = 6;
		look.distFromMazeValue = 13;
		look._animEnemy = anim;

		anim._EnemySight = look;
		anim.MazeCharacter = player;
		anim.MazePlayer = player.transform;
		anim.EnemyTargetPosition = root.transform;
		anim.enemyMuzzle = Make (name + "_muzzle", root, false);
		anim.bloodAfterDeath = Make (name + "_blood", root, false);

		shoot.EnemyCharacterAnim = root;
		shoot._animEnemyScript = anim;
		shoot._EnemySightScript = look;
		shoot.projectileTarget = root.transform;
		shoot.projectile = Host.Find ("projectile").GetComponent<Rigidbody> ();
		shoot.shotPos = Host.Find ("shotPos").transform;

		string kind = look.isTULSGORN ? "tulsgorn" : look.isARKHAN ? "arkhan" : look.isPIRATE_SMALL ? "pirate"
			: look.isPIRATE_BOSS ? "pirateboss" : "boss";
		MonoBehaviour bar = Bar (kind);
		Set (look, "_GUI_healthbar_" + kind, bar);
		Set (anim, "_GUI_healthbar_" + kind, bar);
		return root;
	}

	static Animation EnemyClips (GameObject go) {
		return Scenes.Clips (go.AddComponent<Animation> (),
			"idleStandAiming", 2f, "standReload", 2.12f, "idleStandNoAim", 2f, "standShoot", 1.4f, "standShootA", 0.6f,
			"standShootB", 0.6f, "standShootSecondary", 0.8f, "meleeAttack", 0.53f, "getHitHeavyLeft", 0.6f,
			"getHitHeavyRight", 0.6f, "getHitHeavyFront", 0.6f, "standAimingGetHitLightFront", 0.4f, "hitTheFloorFront", 1.5f,
			"recoverFront", 1.2f, "dodgeForward", 1f, "dodgeRight", 1f, "dodgeLeft", 1f, "climbPullUp", 1.5f,
			"runAimingForward", Scenes.Loop, "standRunNoAim", Scenes.Loop);
	}

	/// <summary>
	/// A health bar on the HUD canvas: the script and its fading CanvasGroup on a holder, the bar
	/// itself (hidden until its enemy fights) with its Image below. Each enemy has its own, as
	/// the bar destroys itself on the kill.
	/// </summary>
	static MonoBehaviour Bar (string kind) {
		string suffix = Host.Find ("GUI_healthbar_" + kind) == null ? "" : "_" + (bars.Count + 1);
		GameObject holder = Make ("GUI_healthbar_" + kind + suffix, canvas);
		CanvasGroup fade = holder.AddComponent<CanvasGroup> ();
		GameObject shown = Make ("_healthbar_" + kind + suffix, holder, false);
		Image image = Make ("healthbar_" + kind + suffix, shown).AddComponent<Image> ();
		MonoBehaviour bar = (MonoBehaviour)holder.AddComponent (typeof (GUIscript2).Assembly.GetType ("GUI_healthbar_" + kind));
		Set (bar, "healthbar_fadeout", fade);
		Set (bar, "healthbar_" + kind, image);
		Set (bar, "_healthbar_" + kind, shown);
		bars.Add (bar);
		barObjects.Add (shown);
		return bar;
	}

	// ---- Helpers

	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		return Scenes.Make (name, parent, active);
	}

	/// <summary>An object at the next free place on the x axis.</summary>
	static GameObject Make (string name, float at) {
		return Scenes.Make (name, at, 0, 0);
	}

	static GameObject Make (string name, float px, float py, float pz) {
		return Scenes.Make (name, px, py, pz);
	}

	static float X () {
		x += 60;
		return x;
	}

	/// <summary>A trigger sphere at the next free place.</summary>
	static GameObject Trigger (string name, float radius) {
		GameObject go = Make (name, X ());
		SphereCollider col = go.AddComponent<SphereCollider> ();
		col.radius = radius;
		col.isTrigger = true;
		return go;
	}

	/// <summary>Objects that start hidden, found by name by the scripts' fields.</summary>
	static void Hidden (params string[] names) {
		foreach (string name in names) {
			Make (name, null, false);
		}
	}

	/// <summary>A shell prefab: active, kept far below the scene, copied by the shooter.</summary>
	static void Prefab (string name, float px) {
		GameObject shell = Make (name, px, -10000, 0);
		shell.tag = name;
		SphereCollider col = shell.AddComponent<SphereCollider> ();
		col.isTrigger = true;
		col.radius = 0.3f;
		shell.AddComponent<Rigidbody> ();
	}

	static void Set (object o, string field, object value) {
		o.GetType ().GetField (field).SetValue (o, value);
	}

}
