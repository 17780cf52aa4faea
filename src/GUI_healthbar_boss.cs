/*
 * Shows the boss health bar and maps the hit count passed to Healthbar_Boss to a damage sprite,
 * with thresholds chosen by which weapon keys exist in PlayerPrefs. Counts that are not listed
 * leave the current sprite in place. On the final hit the CanvasGroup fades out and the finalScene
 * component is enabled. Other bars then come back if EnemySight.isSomeTulsgornActive is set, and
 * the bar's GameObject is destroyed. While the bar is shown, the bars in other_healthbars are
 * deactivated.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GUI_healthbar_boss : MonoBehaviour
{
	public CanvasGroup 	healthbar_fadeout;
	public Image 		healthbar_boss;
	public GameObject	_healthbar_boss;
	public Sprite 		healthbar_boss_nohit;
	public Sprite 		healthbar_boss_1hit;
	public Sprite 		healthbar_boss_2hit;
	public Sprite 		healthbar_boss_3hit;
	public Sprite 		healthbar_boss_4hit;
	public Sprite 		healthbar_boss_5hit;
	public Sprite 		healthbar_boss_6hit;
	private int 		hitEnemyNumber;
	public finalScene   _finalScene;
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
		// At speed 1.0, which every caller here passes, the fade takes about one second.
		while (healthbar_fadeout.alpha > 0) {
			healthbar_fadeout.alpha			-= speed * Time.deltaTime;
			yield return null;			
		}
			
		// The final scene starts only after the fade finishes and before this object is destroyed.
		_finalScene.enabled	= true;

		// Alpha is restored to 1 before the object is destroyed.
		healthbar_fadeout.alpha		= 1;

		if (EnemySight.isSomeTulsgornActive) {
			TurnOnRestHealthbars ();
		}
						
		Destroy (gameObject);		
	}

	public void TurnOnBossHealthbar ()
	{
		_healthbar_boss.SetActive (true);
	}

	public void TurnOffBossHealthbar ()
	{
		_healthbar_boss.SetActive (false);
	}

	public void Healthbar_Boss (int hitEnemyNumber)
	{
		_healthbar_boss.SetActive (true);
		TurnOffRestHealthbars ();
		// Gun mapping: hits 1–2 show 1hit, 3–4 show 2hit, 5–6 show 3hit, 15–17 show 4hit, and
		// 19–20 show 5hit. Hit 24 shows 6hit and fades the bar. Counts in between keep the
		// previous sprite, so hit 10 still shows 3hit.
		if (PlayerPrefs.HasKey ("Weapon_Gun_Play")) {
			if (hitEnemyNumber == 1) {
				healthbar_boss.sprite			= healthbar_boss_1hit;
			} else if (hitEnemyNumber == 2) {
				healthbar_boss.sprite			= healthbar_boss_1hit;
			} else if (hitEnemyNumber == 3) {
				healthbar_boss.sprite			= healthbar_boss_2hit;
			} else if (hitEnemyNumber == 4) {
				healthbar_boss.sprite			= healthbar_boss_2hit;
			} else if (hitEnemyNumber == 5) {
				healthbar_boss.sprite			= healthbar_boss_3hit;
			} else if (hitEnemyNumber == 6) {
				healthbar_boss.sprite			= healthbar_boss_3hit;
			} else if (hitEnemyNumber == 15) {
				healthbar_boss.sprite			= healthbar_boss_4hit;
			} else if (hitEnemyNumber == 16) {
				healthbar_boss.sprite			= healthbar_boss_4hit;
			} else if (hitEnemyNumber == 17) {
				healthbar_boss.sprite			= healthbar_boss_4hit;
			} else if (hitEnemyNumber == 19) {
				healthbar_boss.sprite			= healthbar_boss_5hit;
			} else if (hitEnemyNumber == 20) {
				healthbar_boss.sprite			= healthbar_boss_5hit;
			} else if (hitEnemyNumber == 24) {
				healthbar_boss.sprite			= healthbar_boss_6hit;
				StartCoroutine (AlphaChangeFadeOut_Healthbar (1.0f));
			} 
		} 

		// Rifle mapping: hit 1 shows 2hit, 2 shows 3hit, 6 shows 4hit, 8–9 show 5hit, and 12
		// finishes the bar.
		if (PlayerPrefs.HasKey ("Weapon_Rifle_Play")) {
			if (hitEnemyNumber == 1) {
				healthbar_boss.sprite		= healthbar_boss_2hit;
			} else if (hitEnemyNumber == 2) {
				healthbar_boss.sprite		= healthbar_boss_3hit;
			} else if (hitEnemyNumber == 6) {
				healthbar_boss.sprite		= healthbar_boss_4hit;
			} else if (hitEnemyNumber == 8) {
				healthbar_boss.sprite		= healthbar_boss_5hit;
			} else if (hitEnemyNumber == 9) {
				healthbar_boss.sprite		= healthbar_boss_5hit;
			} else if (hitEnemyNumber == 12) {
				healthbar_boss.sprite		= healthbar_boss_6hit;
				StartCoroutine (AlphaChangeFadeOut_Healthbar (1.0f));
			} 
		}

		// Shotgun mapping: each of hits 1, 2 and 3 moves the bar one sprite, then 6 shows 4hit, 7
		// shows 5hit, and 8 finishes it.
		if (PlayerPrefs.HasKey ("Weapon_Shotgun_Play")) {
			if (hitEnemyNumber == 1) {
				healthbar_boss.sprite			= healthbar_boss_1hit;
			} else if (hitEnemyNumber == 2) {
				healthbar_boss.sprite			= healthbar_boss_2hit;
			} else if (hitEnemyNumber == 3) {
				healthbar_boss.sprite			= healthbar_boss_3hit;
			} else if (hitEnemyNumber == 6) {
				healthbar_boss.sprite			= healthbar_boss_4hit;
			} else if (hitEnemyNumber == 7) {
				healthbar_boss.sprite			= healthbar_boss_5hit;
			} else if (hitEnemyNumber == 8) {
				healthbar_boss.sprite			= healthbar_boss_6hit;
				StartCoroutine (AlphaChangeFadeOut_Healthbar (1.0f));
			}  
		}

		// The minigun finishes the boss on hit 2 and fades at the normal 1.0 speed.
		if (PlayerPrefs.HasKey ("Weapon_Minigun_Play")) {
			if (hitEnemyNumber == 1) {
				healthbar_boss.sprite			= healthbar_boss_2hit;
			} else if (hitEnemyNumber == 2) {
				healthbar_boss.sprite			= healthbar_boss_6hit;
				StartCoroutine (AlphaChangeFadeOut_Healthbar (1.0f));
			} 
		}	

		// Howitzer mapping: hit 1 shows 1hit, 2 shows 3hit, 3 shows 4hit, and 4 finishes the bar.
		if (PlayerPrefs.HasKey ("Weapon_Howitzer_Play")) {
			if (hitEnemyNumber == 1) {
				healthbar_boss.sprite			= healthbar_boss_1hit;
			} else if (hitEnemyNumber == 2) {
				healthbar_boss.sprite			= healthbar_boss_3hit;
			} else if (hitEnemyNumber == 3) {
				healthbar_boss.sprite			= healthbar_boss_4hit;
			} else if (hitEnemyNumber == 4) {
				healthbar_boss.sprite			= healthbar_boss_6hit;
				StartCoroutine (AlphaChangeFadeOut_Healthbar (1.0f));
			}    
		}
	}

	void TurnOffRestHealthbars ()
	{
		// Null entries are skipped, which covers bars that have already destroyed themselves after
		// their fade-out.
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
