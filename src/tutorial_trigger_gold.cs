/*
 * Starts the gold tutorial camera path on Player entry, stopping movement and clearing both
 * pointer presses, then hides the GUI for 4.5 seconds before showing the info panel.
 */
using UnityEngine;
using System.Collections;

public class tutorial_trigger_gold : MonoBehaviour {
	
	public GameObject tutorial_gold;
	public GameObject tutorial_gold_campath;
	public GameObject tutorial_gold_INFO;
	public GameObject OnScreenGUI2;
	public CameraRelativeControl _CRC4;
	public CameraFilterPack_TV_80 CamF_zoom_gold;

	public PointerListener PointerL1;
	public PointerListener PointerL2;

	private bool triggerDone;

	void OnTriggerEnter(Collider collision)  {
		
		if(collision.gameObject.tag == "Player" && !triggerDone) {
			tutorial_gold.SetActive(true);
			tutorial_gold_campath.SetActive(true);
			
			_CRC4.MoveStop(); 

			PointerL1.StopUnexpectedPressed();
			PointerL2.StopUnexpectedPressed();

			StartCoroutine(Camera_Filter_Zoom());
		}
	}
	
	IEnumerator Camera_Filter_Zoom () 
	{	
		OnScreenGUI2.SetActive(false);
		yield return new WaitForSeconds (4.5f);
		OnScreenGUI2.SetActive(true);
		tutorial_gold_INFO.SetActive(true);
		// Set only at the end of the coroutine, so re-entering within those 4.5 seconds starts the
		// sequence again.
		triggerDone = true;
	}

}
