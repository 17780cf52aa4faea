/*
 * Swaps the player camera for a start camera and shows the level-five speech on the first Player
 * entry, flagged by Start_Cutscene_lvl5. EndOfBossSpeech restores the cameras and GUI, enables the
 * path camera and location text, then destroys the trigger.
 */
using UnityEngine;
using System.Collections;

public class trigger_cutscenes_lvl5 : MonoBehaviour {


	public GameObject onscrGUI;
	public GameObject cameraStart;
	public GameObject cameraPlayer;
	public GameObject lvl5_infospeech;
	public GameObject typewriteLocation;
	public GameObject pathCamera;

	void Start () 
	{
		if(PlayerPrefs.HasKey("Start_Cutscene_lvl5"))
		{

			// When the scene was already played, the location text is still shown before the
			// trigger is removed.
			typewriteLocation.SetActive(true);
			Destroy(gameObject);
		}
	}

	IEnumerator OnTriggerEnter(Collider collision) 
	{	
		if(!PlayerPrefs.HasKey("Start_Cutscene_lvl5")){
			if(collision.gameObject.tag == "Player")
			{

				onscrGUI.SetActive(false);
				cameraStart.SetActive(true);
				cameraPlayer.SetActive(false);

				yield return new WaitForSeconds (2.0f);

				lvl5_infospeech.SetActive(true);

				PlayerPrefs.SetString("Start_Cutscene_lvl5", "sclvl5");
			}
		}	
	}

	public void EndOfBossSpeech ()
	{
		onscrGUI.SetActive(true);
		cameraStart.SetActive(false);
		cameraPlayer.SetActive(true);
		pathCamera.SetActive(true);
		typewriteLocation.SetActive(true);

		Destroy(gameObject);
	}
}
