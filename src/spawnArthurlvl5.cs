/*
 * Activates an object when the Player enters, then after 0.1 s sends Run_Arthur to arthurRun and
 * destroys this trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class spawnArthurlvl5 : MonoBehaviour {
	public GameObject arthurToSpawn;
	public arthurRun _arthurRun;
	void OnTriggerEnter(Collider collision){
		if (collision.gameObject.tag == "Player"){
			arthurToSpawn.SetActive(true);
			StartCoroutine(ArtRun());
			
		}
	}
	
	IEnumerator ArtRun(){
		yield return new WaitForSeconds(0.1f);
		_arthurRun.SendMessage("Run_Arthur");
		Destroy(this.gameObject);
	}	
}
