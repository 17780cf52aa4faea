/*
 * Waits for the watched enemy object to be destroyed. The first time that happens, it saves a
 * PlayerPrefs flag, reports an achievement and shows a weapons info graphic for 3 seconds before
 * removing itself. If the flag already exists when the scene starts, the object removes itself
 * right away.
 */
using UnityEngine;
using System.Collections;

public class infografAfterKill : MonoBehaviour {

	public GameObject tulsgornObj;
	public GameObject infografBetterGuns;
	public GPautentication _GPautentication2;
	
	void Start () {
		if (PlayerPrefs.HasKey ("Tutorial_infoAboutGuns")) {
			Destroy (gameObject);
		}
	}
	
	void Update () {
		// Update polls every frame. Unity's null check turns true once the enemy object is
		// destroyed. The key is saved first, so this block runs only once.
		if (!PlayerPrefs.HasKey ("Tutorial_infoAboutGuns") && tulsgornObj == null) {
			PlayerPrefs.SetString ("Tutorial_infoAboutGuns", "tiag");
			_GPautentication2.SendMessage ("Achievement_Killed_Mercenary");
			
			infografBetterGuns.SetActive (true);
			StartCoroutine (DestroyInfograf9 ());
		}
	}
	
	IEnumerator DestroyInfograf9 () {
		// If the graphic is already gone, the coroutine ends without waiting and this object stays
		// in the scene.
		if (infografBetterGuns != null) {
			yield return new WaitForSeconds (3f);
			infografBetterGuns.SetActive (false);
			Destroy (gameObject);
		}
	}
	
	public void DestroyInfograf9_button() {
		Destroy (gameObject);
	}
}
