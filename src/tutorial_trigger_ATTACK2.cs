/*
 * Shows the second attack graphic and stops movement once, saving GetCloseToEnemy_infograf so that
 * on later loads Start destroys the trigger.
 */
using UnityEngine;

public class tutorial_trigger_ATTACK2 : MonoBehaviour {
	
	public GameObject tutorial_graphic_attack2;
	public CameraRelativeControl _CRC6;

	void Start () {
		
		if(PlayerPrefs.HasKey("GetCloseToEnemy_infograf"))
		{
			Destroy(gameObject);
		}
	}

	void OnTriggerEnter(Collider collision)  {
		
		if(collision.gameObject.tag == "Player") {

			PlayerPrefs.SetString("GetCloseToEnemy_infograf", "gcte");

			tutorial_graphic_attack2.SetActive(true);
			_CRC6.MoveStop(); 
			Destroy(gameObject);
		}
	}
}
