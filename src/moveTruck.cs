/*
 * Drives a CharacterController toward a target across the ground plane, with speed easing up over
 * duration. Meanwhile a timed coroutine runs the ending: music, a TV filter, an info panel, a
 * one-time gold reward and the end menu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
public class moveTruck : MonoBehaviour {
	public CharacterController character;
	float stepTowardsTruck;
	public float speedTowardsTarget;
	public Transform TruckTransform;
	
	public Transform TargetTowards;
	float startTime;
	public float duration = 8.0F;
	public CameraFilterPack_TV_50 camFilterTV50;
	public GameObject infograf4;
	public GameObject endMenuPopup;
	public GameObject endMusic;
	public GameObject endAlarmoff;
	void Start () {
		startTime = Time.time;
		StartCoroutine(WaitToShowFilter());
	}
	
	void Update () {
		// SmoothStep clamps t to 0..1, so speed eases from 0 to 7 units/s over duration. With
		// duration 8, at 4 s t is 0.5 and speed is 3.5; after 8 s it stays at 7.
		float t = (Time.time - startTime) / duration;
		Vector3 target = TargetTowards.position - TruckTransform.position;
		target.y = 0;
		target.Normalize();
		speedTowardsTarget = Mathf.SmoothStep(0, 7, t);
		stepTowardsTruck = speedTowardsTarget * Time.deltaTime;
		character.Move(target * stepTowardsTruck);
	}	

	IEnumerator WaitToShowFilter()
		{
			yield return new WaitForSeconds (5f);
			endMusic.SetActive(true);
			endAlarmoff.SetActive(false);
			yield return new WaitForSeconds (6f);
			camFilterTV50.enabled = true;
			yield return new WaitForSeconds (3f);
			infograf4.SetActive(true);
			yield return new WaitForSeconds (2f);

			// The saved key marks the reward as given, so later runs skip it; the popup shows 16 s
			// after Start either way.
			if (!PlayerPrefs.HasKey("1000GoldEndGame")){
				GUIscript2.UpdateScoreEndGame();
				PlayerPrefs.SetString("1000GoldEndGame", "eg");
			}
			
			
			
			endMenuPopup.SetActive(true);
		}
}
