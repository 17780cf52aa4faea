/*
 * Shows a small pirate's health bar and maps the hit count passed to Healthbar_Pirate to a damage
 * sprite, with thresholds chosen by which weapon keys exist in PlayerPrefs. While the bar is
 * shown, the bars in other_healthbars are deactivated. On the final hit the CanvasGroup fades out,
 * the other bars come back if EnemySight.isSomeTulsgornActive is set, and the bar's GameObject is
 * destroyed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GUI_healthbar_pirate : MonoBehaviour
{
	public CanvasGroup 	healthbar_fadeout;
	public Image 		healthbar_pirate;
	public GameObject	_healthbar_pirate;
	public Sprite 		healthbar_pirate_nohit;
	public Sprite 		healthbar_pirate_1hit;
	public Sprite 		healthbar_pirate_2hit;
	public Sprite 		healthbar_pirate_3hit;
	public Sprite 		healthbar_pirate_4hit;
	public Sprite 		healthbar_pirate_5hit;
	public Sprite 		healthbar_pirate_6hit;
	private int 		hitEnemyNumber;
	public GameObject[]	other_healthbars;

	public IEnumerator AlphaChangeFadeIn_Healthbar (float speed) 
	{
		// Alpha rises by speed per second until it reaches 1.
		while (healthbar_fadeout.alpha < 1) {
			healthbar_fadeout.alpha			+= speed * Time.deltaTime;
			yield return null;			
		}
	}
	
	public IEnumerator AlphaChangeFadeOut_Healthbar (float speed) 
	{
		// At speed 1.0 the fade takes about one second; the minigun's 0.3 stretches it to about
		// 3.3 seconds.
		while (healthbar_fadeout.alpha > 0) {
			healthbar_fadeout.alpha			-= speed * Time.deltaTime;
			yield return null;			
		}

		// Alpha is restored to 1 before the object is destroyed.
		healthbar_fadeout.alpha		= 1;

		if (EnemySight.isSomeTulsgornActive) {
			TurnOnRestHealthbars ();
		} 
						
		Destroy (gameObject);		
	}

	public void TurnOnPirateHealthbar ()
	{
		_healthbar_pirate.SetActive (true);
	}

	public void TurnOffPirateHealthbar ()
	{
		_healthbar_pirate.SetActive (false);
	}

	public void Healthbar_Pirate (int hitEnemyNumber)
	{
		_healthbar_pirate.SetActive (true);
		TurnOffRestHealthbars ();
		// Gun mapping: two hits per sprite step (1–2 show 1hit up to 7–8 showing 4hit), then 9–11
		// show 5hit, and hit 12 shows 6hit and fades the bar. Each weapon block runs
		// independently, so extra keys can overwrite the sprite.
		if (PlayerPrefs.HasKey ("Weapon_Gun_Play")) {
			if (hitEnemyNumber == 1) {
				healthbar_pirate.sprite			= healthbar_pirate_1hit;
			} else if (hitEnemyNumber == 2) {
				healthbar_pirate.sprite			= healthbar_pirate_1hit;
			} else if (hitEnemyNumber == 3) {
				healthbar_pirate.sprite			= healthbar_pirate_2hit;
			} else if (hitEnemyNumber == 4) {
				healthbar_pirate.sprite			= healthbar_pirate_2hit;
			} else if (hitEnemyNumber == 5) {
				healthbar_pirate.sprite			= healthbar_pirate_3hit;
			} else if (hitEnemyNumber == 6) {
				healthbar_pirate.sprite			= healthbar_pirate_3hit;
			} else if (hitEnemyNumber == 7) {
				healthbar_pirate.sprite			= healthbar_pirate_4hit;
			} else if (hitEnemyNumber == 8) {
				healthbar_pirate.sprite			= healthbar_pirate_4hit;
			} else if (hitEnemyNumber == 9) {
				healthbar_pirate.sprite			= healthbar_pirate_5hit;
			} else if (hitEnemyNumber == 10) {
				healthbar_pirate.sprite			= healthbar_pirate_5hit;
			} else if (hitEnemyNumber == 11) {
				healthbar_pirate.sprite			= healthbar_pirate_5hit;
			} else if (hitEnemyNumber == 12) {
				healthbar_pirate.sprite			= healthbar_pirate_6hit;
				StartCoroutine (AlphaChangeFadeOut_Healthbar (1.0f));
			} 
		} 

		// Rifle mapping: hits 1 to 4 step from 2hit to 5hit, 5 stays on 5hit, and 6 finishes the
		// bar.
		if (PlayerPrefs.HasKey ("Weapon_Rifle_Play")) {
			if (hitEnemyNumber == 1) {
				healthbar_pirate.sprite			= healthbar_pirate_2hit;
			} else if (hitEnemyNumber == 2) {
				healthbar_pirate.sprite			= healthbar_pirate_3hit;
			} else if (hitEnemyNumber == 3) {
				healthbar_pirate.sprite			= healthbar_pirate_4hit;
			} else if (hitEnemyNumber == 4) {
				healthbar_pirate.sprite			= healthbar_pirate_5hit;
			} else if (hitEnemyNumber == 5) {
				healthbar_pirate.sprite			= healthbar_pirate_5hit;
			} else if (hitEnemyNumber == 6) {
				healthbar_pirate.sprite			= healthbar_pirate_6hit;
				StartCoroutine (AlphaChangeFadeOut_Healthbar (1.0f));
			} 
		}

		// Shotgun mapping: hit 1 starts at 3hit and hit 4 finishes the bar.
		if (PlayerPrefs.HasKey ("Weapon_Shotgun_Play")) {
			if (hitEnemyNumber == 1) {
				healthbar_pirate.sprite			= healthbar_pirate_3hit;
			} else if (hitEnemyNumber == 2) {
				healthbar_pirate.sprite			= healthbar_pirate_4hit;
			} else if (hitEnemyNumber == 3) {
				healthbar_pirate.sprite			= healthbar_pirate_5hit;
			} else if (hitEnemyNumber == 4) {
				healthbar_pirate.sprite			= healthbar_pirate_6hit;
				StartCoroutine (AlphaChangeFadeOut_Healthbar (1.0f));
			}  
		}

		// The minigun finishes the pirate in one hit with the slower 0.3 fade.
		if (PlayerPrefs.HasKey ("Weapon_Minigun_Play")) {
			if (hitEnemyNumber == 1) {
				healthbar_pirate.sprite			= healthbar_pirate_6hit;
				StartCoroutine (AlphaChangeFadeOut_Healthbar (0.3f));
			} 
		}	

		// The howitzer also finishes in one hit, with the normal 1.0 fade.
		if (PlayerPrefs.HasKey ("Weapon_Howitzer_Play")) {
			if (hitEnemyNumber == 1) {
				healthbar_pirate.sprite			= healthbar_pirate_6hit;
				StartCoroutine (AlphaChangeFadeOut_Healthbar (1.0f));
			}    
		}
	}

	void TurnOffRestHealthbars ()
	{
		// Null entries are skipped, which covers bars already destroyed by their own fade-out.
		foreach (GameObject other in other_healthbars) {
			if (other != null) {
				other.active	= false;
			}
		}
	}

	void TurnOnRestHealthbars ()
	{
		// Runs only from the fade-out and only while the shared EnemySight flag is set.
		foreach (GameObject other in other_healthbars) {
			if (other != null) {
				other.active	= true;
			}
		}
	}

}
