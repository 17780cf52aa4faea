/*
 * A spinning dynamite pickup. When the player touches it, it adds one to the saved
 * "Dynamite_Count". It records its own name in destroyGoldbars, so it stays removed after a
 * reload. It then hides itself, shows an info graphic and destroys itself after 2.5 s. The info
 * graphic fades out on every pickup except the tutorial one.
 */
using UnityEngine;
using System.Collections;

public class dynamiteScript : MonoBehaviour {

	int dynamiteCount;
	
	public destroyGoldbars _DestroyDynamite;
	public GameObject dynamiteObj;
	public GameObject particleObj;
	public GameObject infoGraf;
	public musicSwitcher musicSwitcherDyna;
	public CameraRelativeControl _CRCdyna;
	public CanvasGroup canvasDyna;
	
	public BoxCollider boxColl;
	
	void Update () {
		// Turns 25 degrees per second around the world up axis.
		dynamiteObj.transform.Rotate (Vector3.up * Time.deltaTime * 25f, Space.World); 
	}
	
	void OnTriggerEnter (Collider collision) {
		if(collision.tag == "Player") {
			musicSwitcherDyna.SendMessage ("DynamiteSound");
			_CRCdyna.MoveStop ();
			
			dynamiteCount = PlayerPrefs.GetInt ("Dynamite_Count");
			dynamiteCount = 1 + dynamiteCount;
			PlayerPrefs.SetInt ("Dynamite_Count", dynamiteCount);

			_DestroyDynamite.namesOfDestroyedObjects.Add(gameObject.name);
			_DestroyDynamite.UpdateArray ();

			dynamiteObj.SetActive (false);
			particleObj.SetActive (false);
			infoGraf.SetActive (true);
			// Turning the collider off stops a second pickup during the 2.5 s before the object is
			// destroyed.
			boxColl.enabled = false;
			
			if (gameObject.name != "dinamyte_Level_Tutorial") {
				// After a 0.5 s wait, a fade at 0.9 per second takes a full alpha of 1 to 0 in
				// about 1.1 s. That is about 1.6 s in total, which ends before the 2.5 s destroy.
				StartCoroutine (Dyna_AlphaFadeOut (0.9f));
			}
			
			Destroy (gameObject, 2.5f);
		}
	}
	
	public IEnumerator Dyna_AlphaFadeOut (float speed) {
		yield return new WaitForSeconds (0.5f);
		while (canvasDyna.alpha > 0) {
			canvasDyna.alpha -= speed * Time.deltaTime;
			yield return null;
		}
		infoGraf.SetActive (false);
	}
}
