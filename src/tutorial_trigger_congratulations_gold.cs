/*
 * On Player entry, stops movement, saves Congrats_HiddenGold, shows the congratulation graphic,
 * sends Achievement_Secret1_Unlocked to _GPautentication1, then destroys itself.
 */
using UnityEngine;

public class tutorial_trigger_congratulations_gold : MonoBehaviour {

	public GameObject tutorial_infograph_congrats;

	public GPautentication _GPautentication1;
	public CameraRelativeControl _CRCcongrats;

	void OnTriggerEnter(Collider collision)  {
		
		if(collision.gameObject.tag == "Player") {

			_CRCcongrats.MoveStop(); 

			PlayerPrefs.SetString("Congrats_HiddenGold", "chg");

			tutorial_infograph_congrats.SetActive(true);			
			_GPautentication1.SendMessage ("Achievement_Secret1_Unlocked");

			Destroy(gameObject);
		}
	}
}
