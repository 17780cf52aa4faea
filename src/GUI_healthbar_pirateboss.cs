/*
 * Shows the pirate boss's health bar as a sprite chosen from a hit count and from which weapon key
 * exists in PlayerPrefs. Each call to Healthbar_PirateBoss activates the bar and hides the other
 * bars listed in other_healthbars. On the killing hit it starts a fade-out coroutine. That
 * coroutine resets the alpha, reactivates the other bars when EnemySight.isSomeTulsgornActive is
 * true, and destroys this object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class GUI_healthbar_pirateboss : MonoBehaviour {
	/// <summary>
	/// Both fade coroutines drive this alpha, which sets the opacity of everything under the group.
	/// </summary>
	public CanvasGroup healthbar_fadeout;

	public Image healthbar_pirateboss;
	public GameObject _healthbar_pirateboss;
	public Sprite healthbar_pirateboss_nohit;
	public Sprite healthbar_pirateboss_1hit;
	public Sprite healthbar_pirateboss_2hit;
	public Sprite healthbar_pirateboss_3hit;
	public Sprite healthbar_pirateboss_4hit;
	public Sprite healthbar_pirateboss_5hit;
	public Sprite healthbar_pirateboss_6hit;

	private int hitEnemyNumber;

	/// <summary>
	/// These bars are hidden while this bar is shown and turned back on after the fade-out; null
	/// entries are skipped.
	/// </summary>
	public GameObject[] other_healthbars;

	/// <summary>
	/// Raises alpha by speed per second, one step per frame, until it reaches 1; at speed 1 a bar
	/// starting at 0 takes about one second.
	/// </summary>
	public IEnumerator AlphaChangeFadeIn_Healthbar(float speed) {
		while (healthbar_fadeout.alpha <1f){
			healthbar_fadeout.alpha += speed * Time.deltaTime;
			yield return null;
		}
	}

	/// <summary>
	/// Lowers alpha by speed per second until it is no longer above 0, so speed 1 empties a full
	/// bar in about one second and speed 0.3 in about 3.3 seconds.
	/// </summary>
	public IEnumerator AlphaChangeFadeOut_Healthbar(float speed) {
		while (healthbar_fadeout.alpha >0f){
			healthbar_fadeout.alpha -= speed * Time.deltaTime;
			yield return null;
		}
		// Alpha is set back to full before the other bars return and this object is removed.
		healthbar_fadeout.alpha = 1f;

		if (EnemySight.isSomeTulsgornActive){
			TurnOnRestHealthbars();
		}
		// Unity defers the actual removal until the end of the current frame.
		Destroy (this.gameObject);
	}

	public void TurnOnPirateBossHealthbar() {
		_healthbar_pirateboss.SetActive(true);
	}

	public void TurnOffPirateBossHealthbar() {
		_healthbar_pirateboss.SetActive(false);
	}

	/// <summary>
	/// Each weapon key is tested in its own if rather than an else chain, so if several keys exist,
	/// a later block overwrites the sprite and can start another fade. Counts that no block lists,
	/// such as 0, leave the sprite unchanged, but the bar is still shown and the others are still
	/// hidden.
	/// </summary>
	public void Healthbar_PirateBoss (int hitEnemyNumber){
		_healthbar_pirateboss.SetActive(true);
		TurnOffRestHealthbars();

		// The gun takes twelve hits, and most sprites cover two hits each; for example, hit 7
		// gives the 4-hit sprite, while 9 to 11 all give the 5-hit one.
		if (PlayerPrefs.HasKey("Weapon_Gun_Play")){
			if (hitEnemyNumber == 1){
				healthbar_pirateboss.sprite = healthbar_pirateboss_1hit;
			}
			else if (hitEnemyNumber == 2){
				healthbar_pirateboss.sprite = healthbar_pirateboss_1hit;
			}
			else if (hitEnemyNumber == 3){
				healthbar_pirateboss.sprite = healthbar_pirateboss_2hit;
			}
			else if (hitEnemyNumber == 4){
				healthbar_pirateboss.sprite = healthbar_pirateboss_2hit;
			}
			else if (hitEnemyNumber == 5){
				healthbar_pirateboss.sprite = healthbar_pirateboss_3hit;
			}
			else if (hitEnemyNumber == 6){
				healthbar_pirateboss.sprite = healthbar_pirateboss_3hit;
			}
			else if (hitEnemyNumber == 7){
				healthbar_pirateboss.sprite = healthbar_pirateboss_4hit;
			}
			else if (hitEnemyNumber == 8){
				healthbar_pirateboss.sprite = healthbar_pirateboss_4hit;
			}
			else if (hitEnemyNumber == 9){
				healthbar_pirateboss.sprite = healthbar_pirateboss_5hit;
			}
			else if (hitEnemyNumber == 10){
				healthbar_pirateboss.sprite = healthbar_pirateboss_5hit;
			}
			else if (hitEnemyNumber == 11){
				healthbar_pirateboss.sprite = healthbar_pirateboss_5hit;
			}
			else if (hitEnemyNumber == 12){
				healthbar_pirateboss.sprite = healthbar_pirateboss_6hit;
				StartCoroutine(AlphaChangeFadeOut_Healthbar(1f));
			}
		}

		// The rifle takes six hits and starts at the 2-hit sprite; hits 4 and 5 share the 5-hit
		// sprite.
		if (PlayerPrefs.HasKey("Weapon_Rifle_Play")){
			if (hitEnemyNumber == 1){
				healthbar_pirateboss.sprite = healthbar_pirateboss_2hit;
			}
			else if (hitEnemyNumber == 2){
				healthbar_pirateboss.sprite = healthbar_pirateboss_3hit;
			}
			else if (hitEnemyNumber == 3){
				healthbar_pirateboss.sprite = healthbar_pirateboss_4hit;
			}
			else if (hitEnemyNumber == 4){
				healthbar_pirateboss.sprite = healthbar_pirateboss_5hit;
			}
			else if (hitEnemyNumber == 5){
				healthbar_pirateboss.sprite = healthbar_pirateboss_5hit;
			}
			else if (hitEnemyNumber == 6){
				healthbar_pirateboss.sprite = healthbar_pirateboss_6hit;
				StartCoroutine(AlphaChangeFadeOut_Healthbar(1f));
			}
		}

		// The shotgun takes four hits and starts at the 3-hit sprite.
		if (PlayerPrefs.HasKey("Weapon_Shotgun_Play")){
			if (hitEnemyNumber == 1){
				healthbar_pirateboss.sprite = healthbar_pirateboss_3hit;
			}
			else if (hitEnemyNumber == 2){
				healthbar_pirateboss.sprite = healthbar_pirateboss_4hit;
			}
			else if (hitEnemyNumber == 3){
				healthbar_pirateboss.sprite = healthbar_pirateboss_5hit;
			}
			else if (hitEnemyNumber == 4){
				healthbar_pirateboss.sprite = healthbar_pirateboss_6hit;
				StartCoroutine(AlphaChangeFadeOut_Healthbar(1f));
			}
		}

		// The minigun ends the bar on the first hit with a slower fade at speed 0.3, which takes
		// about 3.3 seconds.
		if (PlayerPrefs.HasKey("Weapon_Minigun_Play")){
			if (hitEnemyNumber == 1){
				healthbar_pirateboss.sprite = healthbar_pirateboss_6hit;
				StartCoroutine(AlphaChangeFadeOut_Healthbar(0.3f));
			}
		}

		if (PlayerPrefs.HasKey("Weapon_Howitzer_Play")){
			if (hitEnemyNumber == 1){
				healthbar_pirateboss.sprite = healthbar_pirateboss_6hit;
				StartCoroutine(AlphaChangeFadeOut_Healthbar(1f));
			}
		}
	}

	/// <summary>
	/// Hides each non-null entry so only this bar is visible while it updates.
	/// </summary>
	private void TurnOffRestHealthbars(){

		foreach (GameObject other_healthbar in other_healthbars){
			if (other_healthbar != null){
				other_healthbar.active = false;
			}
		}
	}

	/// <summary>
	/// Only the fade-out calls this, after the alpha has been reset.
	/// </summary>
	private void TurnOnRestHealthbars(){
		
		foreach (GameObject other_healthbar in other_healthbars){
			if (other_healthbar != null){
				other_healthbar.active = true;
			}
		}
	}
}
