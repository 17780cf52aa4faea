/*
 * On Player entry, shows the attack graphic and the tutorial_tulsgorn_celownik object, stops
 * movement and freezes time; UnpauseAfterTutAttack restores a time scale of 1 and destroys both.
 */
using UnityEngine;

public class tutorial_trigger_ATTACK : MonoBehaviour {

	public GameObject tutorial_graphic_attack;
	public GameObject tutorial_tulsgorn_celownik;
	public CameraRelativeControl _CRC6;

	 void OnTriggerEnter(Collider collision)  {
		
		if(collision.gameObject.tag == "Player") {
			
			tutorial_graphic_attack.SetActive(true);
			tutorial_tulsgorn_celownik.SetActive(true);
			_CRC6.MoveStop(); 
			Time.timeScale = 0.0f; 
		}
	}

	public void UnpauseAfterTutAttack ()
	{
		Time.timeScale = 1.0f;
		tutorial_tulsgorn_celownik.SetActive(false);
		Destroy(tutorial_tulsgorn_celownik.gameObject);
		Destroy(gameObject);
	}
}
