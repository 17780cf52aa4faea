/*
 * Shows the Tulsgorn's health bar as a sprite chosen from a hit count and from which weapon key
 * exists in PlayerPrefs. Healthbar_Tulsgorn activates the bar and hides other_healthbars, and on
 * the killing hit it starts a fade-out. The fade-out resets the alpha, restores the other bars
 * when EnemySight.isSomeTulsgornActive is true, and destroys this object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class GUI_healthbar_tulsgorn : MonoBehaviour {
	public CanvasGroup healthbar_fadeout;

	public Image healthbar_tulsgorn;
	public GameObject _healthbar_tulsgorn;
	public Sprite healthbar_tulsgorn_nohit;
	public Sprite healthbar_tulsgorn_1hit;
	public Sprite healthbar_tulsgorn_2hit;
	public Sprite healthbar_tulsgorn_3hit;
	public Sprite healthbar_tulsgorn_4hit;
	public Sprite healthbar_tulsgorn_5hit;
	public Sprite healthbar_tulsgorn_6hit;

	private int hitEnemyNumber;

	public GameObject[] other_healthbars;

	/// <summary>
	/// Adds speed times the frame time to alpha each frame until it reaches 1.
	/// </summary>
	public IEnumerator AlphaChangeFadeIn_Healthbar(float speed) {
		while (healthbar_fadeout.alpha <1f){
			healthbar_fadeout.alpha += speed * Time.deltaTime;
			yield return null;
		}
	}

	/// <summary>
	/// At speed 1 a full bar takes about one second to reach 0; at speed 0.3 it takes about 3.3
	/// seconds.
	/// </summary>
	public IEnumerator AlphaChangeFadeOut_Healthbar(float speed) {
		while (healthbar_fadeout.alpha >0f){
			healthbar_fadeout.alpha -= speed * Time.deltaTime;
			yield return null;
		}
		healthbar_fadeout.alpha = 1f;

		// The other bars come back only while EnemySight reports an active Tulsgorn; otherwise
		// they stay hidden.
		if (EnemySight.isSomeTulsgornActive){
			TurnOnRestHealthbars();
		}
		Destroy (this.gameObject);
	}

	public void TurnOnTulsgornHealthbar() {
		_healthbar_tulsgorn.SetActive(true);
	}

	public void TurnOffTulsgornHealthbar() {
		_healthbar_tulsgorn.SetActive(false);
	}

	/// <summary>
	/// Weapon blocks are independent ifs, so a later matching key overwrites the sprite. Unlisted
	/// counts keep the current sprite but still show this bar and hide the others.
	/// </summary>
	public void Healthbar_Tulsgorn (int hitEnemyNumber){
		_healthbar_tulsgorn.SetActive(true);
		TurnOffRestHealthbars();

		// The gun takes six hits, moving one sprite per hit.
		if (PlayerPrefs.HasKey("Weapon_Gun_Play")){
			if (hitEnemyNumber == 1){
				healthbar_tulsgorn.sprite = healthbar_tulsgorn_1hit;
			}
			else if (hitEnemyNumber == 2){
				healthbar_tulsgorn.sprite = healthbar_tulsgorn_2hit;
			}
			else if (hitEnemyNumber == 3){
				healthbar_tulsgorn.sprite = healthbar_tulsgorn_3hit;
			}
			else if (hitEnemyNumber == 4){
				healthbar_tulsgorn.sprite = healthbar_tulsgorn_4hit;
			}
			else if (hitEnemyNumber == 5){
				healthbar_tulsgorn.sprite = healthbar_tulsgorn_5hit;
			}
			else if (hitEnemyNumber == 6){
				healthbar_tulsgorn.sprite = healthbar_tulsgorn_6hit;
				StartCoroutine(AlphaChangeFadeOut_Healthbar(1f));
			}
		}

		// The rifle takes three hits, moving two sprites each time: 2, then 4, then 6.
		if (PlayerPrefs.HasKey("Weapon_Rifle_Play")){
			if (hitEnemyNumber == 1){
				healthbar_tulsgorn.sprite = healthbar_tulsgorn_2hit;
			}
			else if (hitEnemyNumber == 2){
				healthbar_tulsgorn.sprite = healthbar_tulsgorn_4hit;
			}
			else if (hitEnemyNumber == 3){
				healthbar_tulsgorn.sprite = healthbar_tulsgorn_6hit;
				StartCoroutine(AlphaChangeFadeOut_Healthbar(1f));
			}
		}

		// The shotgun takes two hits, jumping from the 2-hit sprite straight to the 6-hit one.
		if (PlayerPrefs.HasKey("Weapon_Shotgun_Play")){
			if (hitEnemyNumber == 1){
				healthbar_tulsgorn.sprite = healthbar_tulsgorn_2hit;
			}
			else if (hitEnemyNumber == 2){
				healthbar_tulsgorn.sprite = healthbar_tulsgorn_6hit;
				StartCoroutine(AlphaChangeFadeOut_Healthbar(1f));
			}
		}

		// The minigun finishes on the first hit but fades at 0.3, more slowly than the other
		// weapons.
		if (PlayerPrefs.HasKey("Weapon_Minigun_Play")){
			if (hitEnemyNumber == 1){
				healthbar_tulsgorn.sprite = healthbar_tulsgorn_6hit;
				StartCoroutine(AlphaChangeFadeOut_Healthbar(0.3f));
			}
		}

		if (PlayerPrefs.HasKey("Weapon_Howitzer_Play")){
			if (hitEnemyNumber == 1){
				healthbar_tulsgorn.sprite = healthbar_tulsgorn_6hit;
				StartCoroutine(AlphaChangeFadeOut_Healthbar(1f));
			}
		}
	}

	/// <summary>
	/// Hides each non-null entry so only this bar is visible.
	/// </summary>
	private void TurnOffRestHealthbars(){

		foreach (GameObject other_healthbar in other_healthbars){
			if (other_healthbar != null){
				other_healthbar.active = false;
			}
		}
	}

	/// <summary>
	/// Only the fade-out calls this, after the alpha has been reset to full.
	/// </summary>
	private void TurnOnRestHealthbars(){
		
		foreach (GameObject other_healthbar in other_healthbars){
			if (other_healthbar != null){
				other_healthbar.active = true;
			}
		}
	}
}
