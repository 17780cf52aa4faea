/*
 * Shows Arkhan's health bar and maps the hit count passed to Healthbar_Arkhan to a damage sprite,
 * with thresholds chosen by which weapon keys exist in PlayerPrefs. While the bar is shown, the
 * bars in other_healthbars are deactivated. On the final hit the CanvasGroup fades out, the other
 * bars come back if EnemySight.isSomeTulsgornActive is set, and the bar's own GameObject is
 * destroyed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GUI_healthbar_arkhan : MonoBehaviour
{
	public CanvasGroup 	healthbar_fadeout;
	public Image 		healthbar_arkhan;
	public GameObject	_healthbar_arkhan;
	public Sprite 		healthbar_arkhan_nohit;
	public Sprite 		healthbar_arkhan_1hit;
	public Sprite 		healthbar_arkhan_2hit;
	public Sprite 		healthbar_arkhan_3hit;
	public Sprite 		healthbar_arkhan_4hit;
	public Sprite 		healthbar_arkhan_5hit;
	public Sprite 		healthbar_arkhan_6hit;
	private int 		hitEnemyNumber;
	public GameObject[]	other_healthbars;

	public IEnumerator AlphaChangeFadeIn_Healthbar (float speed) 
	{
		// Alpha rises by speed per second, so speed 1 takes about one second from zero.
		while (healthbar_fadeout.alpha < 1) {
			healthbar_fadeout.alpha			+= speed * Time.deltaTime;
			yield return null;			
		}
	}
	
	public IEnumerator AlphaChangeFadeOut_Healthbar (float speed) 
	{
		// At speed 1.0 the fade takes about one second; at 0.3 it takes about 3.3 seconds.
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

	public void TurnOnArkhanHealthbar ()
	{
		_healthbar_arkhan.SetActive (true);
	}

	public void TurnOffArkhanHealthbar ()
	{
		_healthbar_arkhan.SetActive (false);
	}

	public void Healthbar_Arkhan (int hitEnemyNumber)
	{
		_healthbar_arkhan.SetActive (true);
		TurnOffRestHealthbars ();
		// Each weapon key is checked on its own, so when several keys exist, later blocks
		// overwrite the sprite and can start a second fade. With the gun, hits 1, 2 and 3 show
		// 1hit, 4hit and then 6hit with the fade.
		if (PlayerPrefs.HasKey ("Weapon_Gun_Play")) {
			if (hitEnemyNumber == 1) {
				healthbar_arkhan.sprite	= healthbar_arkhan_1hit;
			} else if (hitEnemyNumber == 2) {
				healthbar_arkhan.sprite	= healthbar_arkhan_4hit;
			} else if (hitEnemyNumber == 3) {
				healthbar_arkhan.sprite	= healthbar_arkhan_6hit;
				// Unity does not run coroutines on an inactive object, so the gun path starts the
				// fade only while this object is active.
				if (gameObject.activeSelf) {
					StartCoroutine (AlphaChangeFadeOut_Healthbar (1.0f));
				}
			} 
		} 

		// The rifle finishes in two hits; shotgun, minigun and howitzer finish in one.
		if (PlayerPrefs.HasKey ("Weapon_Rifle_Play")) {
			if (hitEnemyNumber == 1) {
				healthbar_arkhan.sprite	= healthbar_arkhan_2hit;
			} else if (hitEnemyNumber == 2) {
				healthbar_arkhan.sprite	= healthbar_arkhan_6hit;
				StartCoroutine (AlphaChangeFadeOut_Healthbar (1.0f));
			} 
		}

		if (PlayerPrefs.HasKey ("Weapon_Shotgun_Play")) {
			if (hitEnemyNumber == 1) {
				healthbar_arkhan.sprite	= healthbar_arkhan_6hit;
				StartCoroutine (AlphaChangeFadeOut_Healthbar (1.0f));
			}  
		}

		if (PlayerPrefs.HasKey ("Weapon_Minigun_Play")) {
			if (hitEnemyNumber == 1) {
				healthbar_arkhan.sprite	= healthbar_arkhan_6hit;
				StartCoroutine (AlphaChangeFadeOut_Healthbar (0.3f));
			} 
		}	

		if (PlayerPrefs.HasKey ("Weapon_Howitzer_Play")) {
			if (hitEnemyNumber == 1) {
				healthbar_arkhan.sprite	= healthbar_arkhan_6hit;
				StartCoroutine (AlphaChangeFadeOut_Healthbar (1.0f));
			}    
		}
	}

	void TurnOffRestHealthbars ()
	{
		// Null entries are skipped, which covers bars that other enemies' fade-outs have already
		// destroyed.
		foreach (GameObject other in other_healthbars) {
			if (other != null) {
				other.active	= false;
			}
		}
	}

	void TurnOnRestHealthbars ()
	{
		foreach (GameObject other in other_healthbars) {
			if (other != null) {
				other.active	= true;
			}
		}
	}

}
