using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
/// <summary>
/// Any collider entering, with no tag check, activates the tulsgorn object, calls MoveStop on
/// CameraRelativeControl and shakes the camera for 0.8 s, then destroys this trigger.
/// </summary>
public class testSpawner : MonoBehaviour {
	public GameObject tulsgornobject;
	public CameraRelativeControl _CRC3;
	public CameraFilterPack_FX_EarthQuake CamF_earthquake;

	void OnTriggerEnter(Collider collision){
		tulsgornobject.SetActive(true);
		_CRC3.MoveStop();
		StartCoroutine(Camera_Earthquake());
	}
	IEnumerator Camera_Earthquake(){
		CamF_earthquake.enabled = true;
		yield return new WaitForSeconds (0.8f);
		CamF_earthquake.enabled = false;
		Destroy(this.gameObject);
	}	
}
