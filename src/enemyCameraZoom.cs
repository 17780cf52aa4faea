using UnityEngine;
using System.Collections;

public class enemyCameraZoom : MonoBehaviour {

	public GameObject CameraPath_enemy;
	public GameObject OnScreenGUI2;
	
	public CameraRelativeControl _CRC4;
	public PointerListener PointerL1;
	public PointerListener PointerL2;
	
	public CameraFilterPack_TV_80 CamF_zoom_enemy;
	
	void OnTriggerEnter (Collider collision) {
		// The zoom plays only for a grounded player; any other entry before the zoom removes the
		// trigger without playing it, and one during the zoom leaves it to finish.
		if (collision.gameObject.tag == "Player" && _CRC4.character.isGrounded) {
            CameraPath_enemy.SetActive (true);
			_CRC4.MoveStop ();
			PointerL1.StopUnexpectedPressed ();
			PointerL2.StopUnexpectedPressed ();
			StartCoroutine (Camera_Filter_Zoom ());
			// Saves a flag marking that the enemy zoom has been shown.
			PlayerPrefs.SetString ("Enemy_Zoom", "GM");
        } else if (!CamF_zoom_enemy.enabled) {
            Destroy (gameObject);
        }
    }

	IEnumerator Camera_Filter_Zoom () {
		CamF_zoom_enemy.enabled = true;
		OnScreenGUI2.SetActive (false);
		// Hides the on-screen controls for the 4.5 s of the filtered zoom, then restores them and
		// removes the trigger.
		yield return new WaitForSeconds (4.5f);
		OnScreenGUI2.SetActive (true);
		CamF_zoom_enemy.enabled = false;
		Destroy (gameObject);
	}
}
