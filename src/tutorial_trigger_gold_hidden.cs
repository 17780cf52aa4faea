/*
 * Plays the hidden-gold sequence on Player entry: starts the camera path, stops movement, disables
 * the enemy sight component if assigned and clears pointer presses. A 10.2-second coroutine then
 * shows the TV_50 filter and story text with the GUI hidden, restores everything, saves Gold_Movie
 * and destroys the trigger.
 */
using UnityEngine;
using System.Collections;

public class tutorial_trigger_gold_hidden : MonoBehaviour {


	public GameObject tutorial_gold_campath;
	public GameObject OnScreenGUI2;
	public CameraRelativeControl _CRC4;
	public CameraFilterPack_TV_50 CamF_zoom_old;
	public EnemySight _EnemySightArkhan;
	public GameObject StoryTextUI;

	public PointerListener PointerL1;
	public PointerListener PointerL2;




	void OnTriggerEnter(Collider collision)  {
		
		if(collision.gameObject.tag == "Player") {

			tutorial_gold_campath.SetActive(true);
			_CRC4.MoveStop(); 

			// The enemy sight reference may be unassigned, so both the disable here and the
			// re-enable later are null-checked.
			if(_EnemySightArkhan != null)
			{
				_EnemySightArkhan.enabled = false;
			}

			PointerL1.StopUnexpectedPressed();
			PointerL2.StopUnexpectedPressed();

			StartCoroutine (Camera_Filter_Zoom());
			Debug.Log("OnTriggerEnter GOLD");
		}
	}
	
	IEnumerator Camera_Filter_Zoom()  {

		Debug.Log("CAMERA FILTER START");

		CamF_zoom_old.enabled = true;
		OnScreenGUI2.SetActive(false);

		StoryTextUI.SetActive(true);

		yield return new WaitForSeconds (10.2f);

		if(_EnemySightArkhan != null)
		{
			_EnemySightArkhan.enabled = true;
		}

		OnScreenGUI2.SetActive(true);

		StoryTextUI.SetActive(false);
		CamF_zoom_old.enabled = false;

		PlayerPrefs.SetString("Gold_Movie", "GM");

		Destroy(gameObject);
	}
	
}
