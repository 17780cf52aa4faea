/*
 * Shows the 1000-gold popup once, then writes a marker key so later scene starts skip it.
 */
using UnityEngine;

public class Gold1000end : MonoBehaviour
{
	public GameObject popup_1000gold;	
	void Start() {

		if (PlayerPrefs.HasKey ("1000GoldEndGame") == true && PlayerPrefs.HasKey ("1000GoldEndGame_Collected") == false) {
			popup_1000gold.SetActive (true);
			PlayerPrefs.SetString ("1000GoldEndGame_Collected", "egc");
		}
	}
}
