/*
 * Plays the end sequence of the final level. One instance acts on its own trigger only after
 * finalScene has sent startFinalSecond. It then turns the player to face the dynamite and blows
 * the vault in a timed chain of explosions. The instance named "TARGET_3_collect" handles the gold
 * pickup. It plays the gold-found music and, through TruckScene, moves the player into the truck
 * under a fixed camera. StartTruckMove turns on the truck movement script and awards the gold
 * achievement once.
 */
using UnityEngine;
using System.Collections;

public class finalScene2 : MonoBehaviour {

	public GameObject lightSpotSecond2;
	public GameObject lightSpotThird;
	public GameObject dynamitesToBlow;
	public Transform dynamitesToBlowTransform;
	
	public GameObject fireDynamite;
	public GameObject explosive1;
	public GameObject explosive2;
	public GameObject explosive3;
	public GameObject explosive4;
	public GameObject explosive5;
	public GameObject explosive6;
	
	public GameObject objAlarm;
	public GameObject objAlarmLight;

	public CameraRelativeControl _CRCfinal2;
	public GameObject onScreenGUIfinal;
	public animDoorVault animationVault;
	
	public GameObject cameraPlayer;
	public GameObject cameraFinal;
	public GameObject goldInTruck;
	public GameObject goldInVault;
	public GameObject arthurInTruck;
	
	public Transform mazeTransform;
	public Transform truckTransform;
	
	public moveTruck _moveTruck;
	public CharacterController mazeController;
	
	public AudioListener audioListenerPlayer;
	public AudioListener audioListenerCamera;
	public arthurRun _arthurRun;
	public AudioSource truckSound;
	
	public PointerListener PointerL1;
	public PointerListener PointerL2;
	
	public GameObject infograf3;
	
	public GameObject roadColliderToOff;
	
	public musicSwitcher _musSwitch;
	
	public GPautentication _GPautentication_final;

	bool startFinal2;
	
	void Start () {
	
	}
	
	void OnTriggerEnter (Collider collision) {
		// startFinal2 is false until finalScene sends startFinalSecond, and it is cleared here, so
		// the blast can start once only.
		if (collision.gameObject.tag == "Player" && startFinal2) {
			lightSpotSecond2.SetActive (false);
			_CRCfinal2.SendMessage ("MoveStop");
			
			_CRCfinal2.SendMessage ("LookAtEnemyMaze", dynamitesToBlowTransform);
			
			onScreenGUIfinal.SetActive (false);
			// Both pointer inputs are released so that no held touch keeps moving the player
			// during the cutscene.
			PointerL1.StopUnexpectedPressed ();
			PointerL2.StopUnexpectedPressed ();
			StartCoroutine (BlowVault ());
			startFinal2 = false;
		}
		
		// This check depends on the object's name, not on a flag, so it fires on every player
		// entry into that object.
		if (collision.gameObject.tag == "Player" && gameObject.name == "TARGET_3_collect") {
			lightSpotThird.SetActive (false);
			_CRCfinal2.SendMessage ("MoveStop");
			onScreenGUIfinal.SetActive (false);
			
			_musSwitch.Gold_Found ();
			
			PointerL1.StopUnexpectedPressed ();
			PointerL2.StopUnexpectedPressed ();
			StartCoroutine (TruckScene ());
		}
	}
	
	void startFinalSecond () {
		startFinal2 = true;
	}
	
	IEnumerator BlowVault () {
		// Timeline from the trigger: a 2 s wait, then explosions at +0.1, +0.15, +0.15, +0.15 and
		// +0.25 s. The GUI, alarm and next spot light return 1 s later, about 3.8 s in all. The
		// vault door animation starts with the third explosion.
		yield return new WaitForSeconds (2f);
		fireDynamite.SetActive (false);
		explosive1.SetActive (true);
		
		yield return new WaitForSeconds (0.1f);
		explosive2.SetActive (true);
		
		dynamitesToBlow.SetActive (false);
		yield return new WaitForSeconds (0.15f);
		explosive3.SetActive (true);
		animationVault.enabled = true;
		
		yield return new WaitForSeconds (0.15f);
		explosive4.SetActive (true);
		
		yield return new WaitForSeconds (0.15f);
		explosive5.SetActive (true);
		
		yield return new WaitForSeconds (0.25f);
		explosive6.SetActive (true);
		yield return new WaitForSeconds (1f);
		onScreenGUIfinal.SetActive (true);
		
		lightSpotThird.SetActive (true);
		
		objAlarm.SetActive (true);
		objAlarmLight.SetActive (true);
		
		infograf3.SetActive (true);
		
		// The PlayerPrefs key makes sure the achievement is reported once per install, not once
		// per play.
		if (!PlayerPrefs.HasKey ("Ach_boom")) {
			_GPautentication_final.SendMessage ("Achievement_boom");
			PlayerPrefs.SetString ("Ach_boom", "abo");
		}
	}
	
	IEnumerator TruckScene () {
		yield return new WaitForSeconds (3f);
		roadColliderToOff.SetActive (false);
		
		cameraFinal.SetActive (true);
		goldInTruck.SetActive (true);
		
		goldInVault.SetActive (false);
		
		arthurInTruck.SetActive (true);
		
		// Only one AudioListener is enabled at a time, and it switches to the final camera with
		// the view.
		audioListenerPlayer.enabled = false;
		audioListenerCamera.enabled = true;
		truckSound.enabled = true;
		
		_arthurRun.SendMessage ("HoldBeforeAnimOff");
		
		// The player is parented to the truck, and its CharacterController and control script are
		// disabled, so neither of them moves it away from the seat pose set below.
		mazeTransform.transform.parent = truckTransform.transform;
		mazeController.enabled = false;
		_CRCfinal2.enabled = false;
		
		// Seat position and heading, given in the truck's local space.
		mazeTransform.localPosition = new Vector3 (-3.479004f, -0.008543074f, 0.3311916f);
		mazeTransform.localRotation = Quaternion.Euler (0f, 283.3251f, 0f);
	}
	
	public void StartTruckMove () {
		_moveTruck.enabled = true;
		
		// The gold achievement is sent once per install, guarded by the same kind of PlayerPrefs
		// key.
		if (!PlayerPrefs.HasKey ("Ach_gold")) {
			_GPautentication_final.SendMessage ("Achievement_gold");
			PlayerPrefs.SetString ("Ach_gold", "aggo");
		}

		// The screen is logged only when a GoogleAnalytics instance exists.
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("MazeWar - Final scene");
		}
	}
}
