/*
 * Shows the level-three info screen once when the Player enters, flagged by Start_Cutscene_lvl3;
 * ContArthur later restores the GUI, starts the character's run and removes it 8.6 seconds
 * afterwards.
 */
using UnityEngine;
using System.Collections;

public class trigger_cutscenes_lvl3 : MonoBehaviour {

	public GameObject onscrGUI;
	public GameObject arthurObj;
	public arthurRun _arthurRun;
	public GameObject arthurInfo;

	void Start () 
	{
		if(PlayerPrefs.HasKey("Start_Cutscene_lvl3"))
		{
			Destroy(gameObject);
		}
	}

	IEnumerator OnTriggerEnter(Collider collision) 
	{	
		if(!PlayerPrefs.HasKey("Start_Cutscene_lvl3")){
			if(collision.gameObject.tag == "Player")
			{
				
				arthurObj.SetActive(true);
				onscrGUI.SetActive(false);
				
				yield return new WaitForSeconds (2.0f);
				
				arthurInfo.SetActive(true);
				
				PlayerPrefs.SetString("Start_Cutscene_lvl3", "sclvl3");
			}
		}	
	}

	public IEnumerator ContinueArthurLvl3 ()
	{
		onscrGUI.SetActive(true);
		
		_arthurRun.SendMessage ("Run_Arthur");
		_arthurRun.SendMessage ("Run_Sound_Arthur");
		
		yield return new WaitForSeconds (8.6f);
        
        arthurObj.SetActive(false);

        Destroy(arthurObj.gameObject);
	}

	public void ContArthur ()
	{
		// Calling ContinueArthurLvl3 directly would only create the iterator, so it must go
		// through StartCoroutine to run.
		StartCoroutine(ContinueArthurLvl3());
	}
}
