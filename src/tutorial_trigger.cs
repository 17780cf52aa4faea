/*
 * When the Player leaves the trigger volume, shows the tutorial graphic, stops movement, saves
 * Tutorial_Done and destroys itself, so it runs once.
 */
using UnityEngine;

public class tutorial_trigger : MonoBehaviour {

	public GameObject tutorial_graphics;
	public GameObject tutorial_graphics_stop;

	public GameObject tutorial_graphics_left;

	public GameObject tutorial_graphics_right;
	public CameraRelativeControl _CRC4;

	void Start () {

	}

	void OnTriggerExit(Collider collision)  {

		if(collision.gameObject.tag == "Player") {

			tutorial_graphics.SetActive(true);
			_CRC4.MoveStop(); 

			PlayerPrefs.SetString ("Tutorial_Done", "TD");
			
			Destroy(gameObject);
		}
	}
}
