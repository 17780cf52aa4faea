/*
 * Plays the level-one opening cutscene at most once, with the PlayerPrefs key Start_Cutscene_lvl1
 * as the flag: Start destroys the trigger when the key exists, and Player entry writes it before
 * the timed sequence begins.
 */
using UnityEngine;
using System.Collections;

public class trigger_cutscenes : MonoBehaviour {

	public GameObject cutsceneCamPath;
	public GameObject onscrGUI;
	public GameObject arthurObj;
	public arthurRun _arthurRun;
	public GameObject arthurInfo;

	void Start () 
	{
		if(PlayerPrefs.HasKey("Start_Cutscene_lvl1"))
		{
			Destroy(gameObject);
		}
	}

	public void TimeStartArthur () 
	{
        Time.timeScale = 1.0f;
	}

	IEnumerator OnTriggerEnter(Collider collision) 
	{	
		if(!PlayerPrefs.HasKey("Start_Cutscene_lvl1")){
			if(collision.gameObject.tag == "Player")
			{
				cutsceneCamPath.SetActive(true);
				onscrGUI.SetActive(false);
				
				arthurObj.SetActive(true);

                PlayerPrefs.SetString("Start_Cutscene_lvl1", "sclvl1");

				yield return new WaitForSeconds (3.3f);
				
				arthurInfo.SetActive(true);

				// WaitForSeconds counts scaled time, so the next 0.7-second wait ends only after
				// TimeStartArthur sets the scale back to 1.
				Time.timeScale = 0.0f;

				yield return new WaitForSeconds (0.7f);

				_arthurRun.SendMessage ("Run_Arthur");
				_arthurRun.SendMessage ("Run_Sound_Arthur");

				yield return new WaitForSeconds (1.0f);

				onscrGUI.SetActive(true);

				yield return new WaitForSeconds (12.0f);
                
                arthurObj.SetActive(false);

                Destroy(arthurObj.gameObject);
			}
		}	
	}
}
