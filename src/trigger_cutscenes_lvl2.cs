/*
 * Plays the level-two cutscene once, gated by the PlayerPrefs key Start_Cutscene_lvl2 in both
 * Start and the trigger handler.
 */
using UnityEngine;
using System.Collections;

public class trigger_cutscenes_lvl2 : MonoBehaviour {

	public GameObject cutsceneCamPath;
	public GameObject cutsceneGold;
	public GameObject onscrGUI;
	public GameObject arthurObj;
	public arthurRun _arthurRun;

	
	void Start () 
	{
		if(PlayerPrefs.HasKey("Start_Cutscene_lvl2"))
		{
			Destroy(gameObject);
		}
	}

	IEnumerator OnTriggerEnter(Collider collision) 
	{	
		if(!PlayerPrefs.HasKey("Start_Cutscene_lvl2")){
			if(collision.gameObject.tag == "Player")
			{
				cutsceneCamPath.SetActive(true);
				cutsceneGold.SetActive(true);
				arthurObj.SetActive(true);

				onscrGUI.SetActive(false);

                // The key is written before the waits, so a later entry or a reload mid-sequence
                // does not restart the scene.
                PlayerPrefs.SetString("Start_Cutscene_lvl2", "sclvl2");

				yield return new WaitForSeconds (7.0f);

				_arthurRun.SendMessage ("Run_Arthur");
				_arthurRun.SendMessage ("Run_Sound_Arthur");

				// After 7 plus 8.6 seconds of scaled time, the GUI returns and the cutscene-only
				// objects are destroyed.
				yield return new WaitForSeconds (8.6f);

				onscrGUI.SetActive(true);
                arthurObj.SetActive(false);

                Destroy(arthurObj.gameObject);
                Destroy(cutsceneGold.gameObject);

			}
		}	
	}
}
