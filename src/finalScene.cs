/*
 * Starts the final scene: it lights the first spot, switches from boss music to a cinematic sound
 * and shows the first info graphic after one second. The first time the player enters this
 * trigger, it swaps to the second spot light, stops the player and arms the next step by sending
 * startFinalSecond to finalScene2.
 */
using UnityEngine;
using System.Collections;

public class finalScene : MonoBehaviour {

	public GameObject lightSpot;
	public GameObject lightSpotSecond;
	
	public GameObject putFire;
	
	public GameObject infograf1;
	public GameObject infograf2;
	
	public GameObject bossFightMusic;
	public GameObject cinemaBoom;

	public CameraRelativeControl _CRCfinal;
	public finalScene2 _finalScene2;

	bool startFinal;
	bool startFinal2;
	bool finalSceneStart;
	
	void Start () {
		lightSpot.SetActive (true);
		startFinal = true;
		
		cinemaBoom.SetActive (true);
		bossFightMusic.SetActive (false);
		
		StartCoroutine (WaitBeforeInfoGraf ());
	}
	
	IEnumerator WaitBeforeInfoGraf () {
		yield return new WaitForSeconds (1f);
		infograf1.SetActive (true);
	}
	
	void OnTriggerEnter (Collider collision) {
		if (collision.gameObject.tag == "Player" && startFinal) {
			putFire.SetActive (true);
			lightSpot.SetActive (false);
			
			lightSpotSecond.SetActive (true);
			infograf2.SetActive (true);
			
			_CRCfinal.SendMessage ("MoveStop");
			_finalScene2.SendMessage ("startFinalSecond");
			// Clearing the flag makes the trigger act once only.
			startFinal = false;
		}
	}
}
