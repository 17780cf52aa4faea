/*
 * When a Player-tagged collider enters, the mine plays an explosion clip at its position, shows an
 * effect object, sends Maze_Hit_Landmine to animationsMaze, and shakes the camera for one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
public class landMine : MonoBehaviour {
	public GameObject landmineObject;
	public CameraFilterPack_FX_EarthQuake _CamF_earthquake;
	public animationsMaze _animationsMazemine;
	public AudioClip landmine_boom;
	void OnTriggerEnter(Collider collision){
		if (collision.gameObject.tag == "Player"){
			AudioSource.PlayClipAtPoint(landmine_boom,this.transform.position);
			landmineObject.SetActive(true);
			_animationsMazemine.SendMessage("Maze_Hit_Landmine");
			StartCoroutine(Camera_Earthquake());		
		}
	}
	
	IEnumerator Camera_Earthquake(){
		_CamF_earthquake.enabled = true;
		yield return new WaitForSeconds (1f);
		_CamF_earthquake.enabled = false;
		// Destroy comes last because the coroutine runs on this object; the mine is removed 0.2 s
		// after the shake ends.
		Destroy(gameObject,0.2f);
	}	
}
