/*
 * Switches to a second camera and audio listener while an object tagged "AHeli" is inside this
 * trigger. When the helicopter leaves, it switches back, shows the location info graphic and
 * removes the trigger, so the switch happens once.
 */
using UnityEngine;

public class heliCutSceneCamChange : MonoBehaviour {
	
	public GameObject heliDefaultCam;
	public GameObject heli2ndCam;
	
	public AudioListener audioListenerDefault;
	public AudioListener audioListener2ndCAM;
	
	public GameObject locationInfoGraf;
	
	void Start () {
	    audioListenerDefault.enabled = true;
	}
	
	void OnTriggerEnter (Collider heli) {
		if (heli.tag == "AHeli") {
			heli2ndCam.SetActive (true);
			heliDefaultCam.SetActive (false);
			// The default listener is turned off before the second one is turned on, which keeps a
			// single active listener.
			audioListenerDefault.enabled = false;
			audioListener2ndCAM.enabled = true;
		}
	}
	
	void OnTriggerExit (Collider heli) {
		if (heli.tag == "AHeli") {
			heli2ndCam.SetActive (false);
			heliDefaultCam.SetActive (true);
			audioListenerDefault.enabled = true;
			audioListener2ndCAM.enabled = false;
			
			locationInfoGraf.SetActive (true);
			Destroy (gameObject);
		}
	}
}
