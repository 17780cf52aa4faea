/*
 * Handles a pickup that spins while on screen and, once the player touches it, is counted, flies
 * upward and is destroyed. OnTriggerEnter raises a per-level PlayerPrefs count and calls GemRed,
 * which sets the shared GemRedStop flag and starts the flight. OnTriggerExit then clears that
 * flag, updates the score through GUIscript2 and schedules destruction. The taken object's name is
 * also recorded in _DestroyGoldbars.
 */
using UnityEngine;
using UnityEngine.UI;

public class GemCounter : MonoBehaviour
{
	
	public bool shouldFlyUp;
	private Vector3 targetPosition;
	public GameObject goldbarObj;
	public destroyGoldbars _DestroyGoldbars;
	public musicSwitcher musicSwitcherScript;
	
	/// <summary>
	/// Shared by all gems. It is true from a pickup until the player leaves the taken gem's trigger,
	/// and blocks other pickups meanwhile.
	/// </summary>
	public static bool GemRedStop = false;
	public static int add10p;
	
	private int goldbarCount;
	private int LevelIDgc;
	public bool rotateCulling = false;
	public bool dontRotate;
	
	void Start()
	{
		// Build index of the loaded scene, which CountGoldbars uses to choose which level's
		// PlayerPrefs key to raise.
		LevelIDgc = Application.loadedLevel;

		targetPosition = new Vector3(0,1000,0);

		// Static fields outlive scene loads, so each gem's Start clears a flag left set by an
		// earlier scene.
		GemRedStop = false;
	}

	void Update()
	{

		if (rotateCulling == true && dontRotate == false) {
			// Spins 25 degrees per second about world up, only while a camera sees the object and
			// dontRotate is false.
			transform.Rotate(Vector3.up * Time.deltaTime * 25, Space.World);
		}

		if (shouldFlyUp) {
			// Once picked up, moves straight toward a point 1000 units up at 30 units per second.
			transform.position = Vector3.MoveTowards (transform.position, targetPosition, 30 * Time.deltaTime);
		}
	}

	void OnBecameVisible()
	{
		rotateCulling = true;
	}

	void OnBecameInvisible()
	{
		rotateCulling = false;
	}

	void OnTriggerEnter(Collider collision)
	{
		if (collision.tag == "Player" && (GemRedStop != true)) 
		{
			CountGoldbars();
			GemRed ();
		}
	}

	void OnTriggerExit(Collider collision) 
	{
		// Requiring shouldFlyUp means only the gem that set the flag clears it and scores.
		if (GemRedStop == true && shouldFlyUp) {
			
			GemRedStop = false;

			// dontRotate also chooses the score update: hidden gold when true, the regular score
			// otherwise.
			if (dontRotate == false) {
				GUIscript2.UpdateScore();
			}

			if (dontRotate == true) {
				GUIscript2.UpdateScoreHiddenGold();
			}

			// The 1.8 second delay lets the gem keep flying up before it is removed.
			Destroy (gameObject, 1.8f);
		}
	}

	void GemRed()
	{
		musicSwitcherScript.GemSound ();
		GemRedStop = true; 
		shouldFlyUp = true; 
		goldbarObj.SetActive (true); 
		_DestroyGoldbars.namesOfDestroyedObjects.Add (gameObject.name);
		_DestroyGoldbars.UpdateArray ();
	}

	void CountGoldbars()
	{
		// Only levels 2 to 6 are counted, and other levels change nothing. For example, if
		// Goldbars_Sum_L3 holds 4, a pickup in scene 3 stores 5. A missing key reads as 0, so the
		// first pickup stores 1.
		if (LevelIDgc == 2) {
			goldbarCount = PlayerPrefs.GetInt("Goldbars_Sum_L2");
			goldbarCount = 1 + goldbarCount;
			PlayerPrefs.SetInt("Goldbars_Sum_L2", goldbarCount);	
		}

		if (LevelIDgc == 3) {
			goldbarCount = PlayerPrefs.GetInt("Goldbars_Sum_L3");
			goldbarCount = 1 + goldbarCount;
			PlayerPrefs.SetInt("Goldbars_Sum_L3", goldbarCount);	
		}

		if (LevelIDgc == 4) {
			goldbarCount = PlayerPrefs.GetInt("Goldbars_Sum_L4");
			goldbarCount = 1 + goldbarCount;
			PlayerPrefs.SetInt("Goldbars_Sum_L4", goldbarCount);	
		}

		if (LevelIDgc == 5) {
			goldbarCount = PlayerPrefs.GetInt("Goldbars_Sum_L5");
			goldbarCount = 1 + goldbarCount;
			PlayerPrefs.SetInt("Goldbars_Sum_L5", goldbarCount);	
		}	

		if (LevelIDgc == 6) {
			goldbarCount = PlayerPrefs.GetInt("Goldbars_Sum_L6");
			goldbarCount = 1 + goldbarCount;
			PlayerPrefs.SetInt("Goldbars_Sum_L6", goldbarCount);	
		}	
	}
}
