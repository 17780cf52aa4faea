/*
 * Turns touches on an enemy into weapon shots and decides when the enemy dies. Start reads which
 * weapon is in play from PlayerPrefs keys and sets per-weapon shot thresholds from this
 * GameObject's name. Update raycasts each new touch and fires the active weapon at
 * EnemyCharacterAnim, but only while the maze view is visible and time runs at normal speed. At or
 * below the threshold countTaps a shot only wounds; above it the next shot kills and starts the
 * fall. ShootDelay gates wounding shots, and howitzer damage is settled in OnTriggerEnter when the
 * shell arrives.
 */
using UnityEngine;
using System.Collections;

public class ShootEnemy : MonoBehaviour
{
	/// <summary>
	/// Wounding shots so far, compared with the active weapon's threshold; the howitzer adds 20 per
	/// shell instead of 1.
	/// </summary>
	int countTaps = 0;

	/// <summary>
	/// Thresholds set by CheckEnemy: shots wound while countTaps is at or below the value, so n
	/// gives n+1 wounding taps before the killing one, and -1 makes the first tap kill.
	/// </summary>
	int numberOfShots_gun;
	int numberOfShots_rifle;
	int numberOfShots_shotgun;
	int numberOfShots_minigun;
	int numberOfShots_howitzer;

	public GameObject getClosePicto;
	bool getcloseBool;

	public GameObject bulletImpact;

	public GameObject fireMuzzle;
	public GameObject fireMuzzle_Gun;
	public GameObject fireMuzzle_Shotgun;
	public GameObject fireMuzzle_Minigun;

	public GameObject smoke_Howitzer;
	public GameObject explosion_Howitzer;

	/// <summary>
	/// Seconds during which further shots are refused after a wounding shot, set in CheckWeapon;
	/// shootDelayValue keeps the same number for EnemyHitGround.
	/// </summary>
	public float shootDelay;
	float shootDelayValue;
	public bool shootDelayBool = false;
	
	bool shootDelayBool_Gun = false;
	float shootDelay_Gun = 0.2f;

	bool enemyKilled = false;

	bool isGun;
	bool isRifle;
	bool isShotgun;
	bool isMinigun;
	bool isHowitzer;

	public GameObject EnemyCharacterAnim;
	public animEnemy _animEnemyScript;

	public LayerMask mylayermask = -1;

	//HOWITZER
	public Transform projectileTarget;
	public EnemySight _EnemySightScript;
	public musicSwitcher _musicSwitcher;

	public animRifle _animRifle;

	public animGun _animGun;

	public animShotgun _animShotgun;

	public animMinigun _animMinigun;

	public animHowitzer _animHowitzer;

	public Rigidbody projectile;
	public float shotForce = 1000f;
	public Transform shotPos;
	private Vector3 dir;
	private Rigidbody shot;
	private bool readyToHitGround = false;

	void Start()
	{
		CheckWeapon();
		CheckEnemy();
	}

	void Update()
	{
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				Ray ray = Camera.main.ScreenPointToRay (new Vector3(touch.position.x, touch.position.y, 0f));
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit, Mathf.Infinity, mylayermask)) {

				//SELECTING GAMEOBJECT TO PLAY WITH
				if (_EnemySightScript.isMazeVisible && Time.timeScale == 1f) {

					// Shooting needs the maze view visible and timeScale exactly 1, so a paused or
					// slowed game ignores taps; any accepted tap also hides the get-closer hint.
					getClosePicto.SetActive (false);
					getcloseBool = false;

					//IS GUN
					if (isGun) {
						// For TULSGORN (threshold 4), taps one to five find countTaps 0 to 4,
						// wound, and raise it to 5; the sixth finds 5 > 4 and kills. Every branch
						// also needs the ray on EnemyCharacterAnim, no delay running and the enemy
						// alive.
						if (hit.collider.gameObject == EnemyCharacterAnim && shootDelayBool == false && countTaps <= numberOfShots_gun && enemyKilled == false) {
							countTaps += 1;
							Shoot_Gun ();
							HitEnemy ();
							StartCoroutine (ShootDelay ());

						} else if (hit.collider.gameObject == EnemyCharacterAnim && shootDelayBool == false && countTaps > numberOfShots_gun && enemyKilled == false) {
							// Setting enemyKilled blocks every later branch; no ShootDelay starts,
							// so EnemyHitGround hides the muzzle flashes instead.
							enemyKilled = true;
							Shoot_Gun ();
							StartCoroutine (EnemyHitGround ());
						}
					}

					//IS RIFLE
					if (isRifle) {
						if (hit.collider.gameObject == EnemyCharacterAnim && shootDelayBool == false && countTaps <= numberOfShots_rifle && enemyKilled == false) {
							countTaps += 1;
							Shoot ();
							HitEnemy ();
							StartCoroutine (ShootDelay ());

						} else if (hit.collider.gameObject == EnemyCharacterAnim && shootDelayBool == false && countTaps > numberOfShots_rifle && enemyKilled == false) {
							enemyKilled = true;
							Shoot ();
							StartCoroutine (EnemyHitGround ());
						}
					}
					
					//IS SHOTGUN
					if (isShotgun) {
						if (hit.collider.gameObject == EnemyCharacterAnim && shootDelayBool == false && countTaps <= numberOfShots_shotgun && enemyKilled == false) {
							countTaps += 1;
							Shoot_Shotgun ();
							HitEnemy ();
							StartCoroutine (ShootDelay ());

						} else if (hit.collider.gameObject == EnemyCharacterAnim && shootDelayBool == false && countTaps > numberOfShots_shotgun && enemyKilled == false) {
							enemyKilled = true;
							Shoot_Shotgun ();
							StartCoroutine (EnemyHitGround ());
						}
					}

					//IS MINIGUN
					if (isMinigun) {
						if (hit.collider.gameObject == EnemyCharacterAnim && shootDelayBool == false && countTaps <= numberOfShots_minigun && enemyKilled == false) {
							StartCoroutine (HitEnemy_Minigun ());
							countTaps += 1;
							StartCoroutine (Shoot_Minigun2 ());
							StartCoroutine (ShootDelay ());

						} else if (hit.collider.gameObject == EnemyCharacterAnim && shootDelayBool == false && countTaps > numberOfShots_minigun && enemyKilled == false) {
							StartCoroutine (HitEnemy_Minigun ());
							StartCoroutine (Shoot_Minigun2 ());
							// enemyKilled is set at once, so HitEnemy_Minigun sees it after its
							// roughly 1.55 s of hits (14 × 0.1 + 0.15) and only then starts the
							// fall. With threshold -1 the first tap lands here.
							enemyKilled = true;
							bulletImpact.SetActive (false);
							fireMuzzle_Minigun.SetActive (false);
						}
					}

					//IS HOWITZER
					if (isHowitzer) {
						if (hit.collider.gameObject == EnemyCharacterAnim && shootDelayBool == false && countTaps <= numberOfShots_howitzer && enemyKilled == false) {
							// Adding 20 makes the threshold count shells: for BOSS_RAGDOLL (78),
							// shells fired at 0, 20, 40 and 60 take countTaps to 80, so if each
							// lands before the next is fired, OnTriggerEnter wounds with three and
							// kills with the fourth.
							countTaps += 20;
							dir = projectileTarget.position - shotPos.position;
							dir = dir.normalized;
							shot = (Rigidbody)Instantiate (projectile, shotPos.position, shotPos.rotation);
							shot.AddForce (dir * shotForce);

							_animHowitzer.HowitzerAnimation ();

							_musicSwitcher.AudioHowitzerStart ();

							StartCoroutine (ShootDelay ());

						} else if (hit.collider.gameObject == EnemyCharacterAnim && shootDelayBool == false && countTaps > numberOfShots_howitzer && enemyKilled == false) {
							// Past the threshold a tap still fires a shell, without counting or
							// starting ShootDelay; the kill happens when the shell reaches
							// OnTriggerEnter.
							dir = projectileTarget.position - shotPos.position;
							dir = dir.normalized;
							shot = (Rigidbody)Instantiate (projectile, shotPos.position, shotPos.rotation);
							shot.AddForce (dir * shotForce);
							
							_animHowitzer.HowitzerAnimation ();
							
							_musicSwitcher.AudioHowitzerStart ();
						}
					}
				}

				//IF ENEMY IS NOT VISIBLE - GET CLOSER PICTOGRAM
				if (!_EnemySightScript.isMazeVisible && hit.collider.gameObject == EnemyCharacterAnim && getcloseBool == false && enemyKilled == false) {
						// getcloseBool stays true until ShowGetCloserPicto hides the hint, so
						// repeated taps do not restart it.
						StartCoroutine (ShowGetCloserPicto ());
						getcloseBool = true;
					}
				}
			}
		}
	}

	IEnumerator ShowGetCloserPicto()
	{
		getClosePicto.SetActive (true);
		yield return new WaitForSeconds (2.0f);
		getClosePicto.SetActive (false);

		getcloseBool = false;
	}

	//COLLISION ENTER
	void OnTriggerEnter(Collider other)
	{
		//IF HIT BY PROJECTILE
		if (other.gameObject.tag == "projectile") {

			// countTaps already includes the 20 added at firing, so a threshold of 0 or 1 kills
			// with the very first shell.
			if (countTaps <= numberOfShots_howitzer && enemyKilled == false) {
				Shoot_Howitzer (other.gameObject);
				_musicSwitcher.AudioHowitzerBoom ();
				HitEnemy ();
				_animEnemyScript.Tulsgorn_Change_Healthbar ();
			} else if (countTaps > numberOfShots_howitzer && enemyKilled == false) {
				_musicSwitcher.AudioHowitzerBoom ();
				enemyKilled = true;
				Shoot_Howitzer (other.gameObject);
				_animEnemyScript.Tulsgorn_Change_Healthbar ();
				StartCoroutine (EnemyHitGround ());
			}
		}
	}

	void Shoot()
	{
		_animEnemyScript.Tulsgorn_Change_Healthbar ();

		_animRifle.RifleAnimation ();
		_musicSwitcher.AudioRifleShot ();

		// Switching bulletImpact off before on makes it enter its enabled state again even if the
		// last shot left it active.
		bulletImpact.SetActive (false);
		fireMuzzle.SetActive (true);
		bulletImpact.SetActive (true);
	}

	void Shoot_Gun()
	{
		_animEnemyScript.Tulsgorn_Change_Healthbar ();

		_animGun.GunAnimation ();
		_musicSwitcher.AudioGunShot ();

		bulletImpact.SetActive (false);
		fireMuzzle_Gun.SetActive (true);
		bulletImpact.SetActive (true);
	}

	void Shoot_Shotgun()
	{
		_animEnemyScript.Tulsgorn_Change_Healthbar ();

		_animShotgun.ShotgunAnimation ();
		_musicSwitcher.AudioShotgunShot();

		bulletImpact.SetActive (false);
		fireMuzzle_Shotgun.SetActive (true);
		bulletImpact.SetActive (true);
	}

	void Shoot_Howitzer(GameObject shell)
	{
		explosion_Howitzer.SetActive (true);
		
		bulletImpact.SetActive (false);
		smoke_Howitzer.SetActive (true);
		bulletImpact.SetActive (true);

		//DELETING CLONED OBJECT
		Destroy (shell);
	}

	/// <summary>
	/// Flash and impact follow the animation and sound by 0.3 s and stay 3 s before the flash is
	/// hidden; the 3.3 s minigun delay covers that span.
	/// </summary>
	IEnumerator Shoot_Minigun2()
	{
		_animMinigun.MinigunAnimation ();
		_musicSwitcher.AudioMinigunShot ();

		yield return new WaitForSeconds (0.3f);

		_animEnemyScript.Tulsgorn_Change_Healthbar ();

		bulletImpact.SetActive (false);
		fireMuzzle_Minigun.SetActive (true);
		bulletImpact.SetActive (true);

		yield return new WaitForSeconds (3.0f);

		fireMuzzle_Minigun.SetActive (false);
		_animMinigun.MinigunAnimationStop ();
	}

	IEnumerator ShootDelay()
	{
		shootDelayBool = true;
		
		yield return new WaitForSeconds (shootDelay);
		
		fireMuzzle.SetActive (false);
		fireMuzzle_Gun.SetActive (false);
		fireMuzzle_Shotgun.SetActive (false);
		fireMuzzle_Minigun.SetActive (false);
		
		shootDelayBool = false;
	}

	void HitEnemy()
	{
		_animEnemyScript.Enemy_Hitted ();
	}

	//SPECIAL HIT ENEMY FOR MINIGUN
	IEnumerator HitEnemy_Minigun()
	{
		// Fourteen hit reactions 0.1 s apart, then a 0.15 s pause before checking whether the tap
		// that started this was the killing one.
		for(int iM=0; iM<14; iM++)
		{
			_animEnemyScript.Enemy_Hitted ();
			yield return new WaitForSeconds (0.1f);
		}
		yield return new WaitForSeconds (0.15f);
		
		if(enemyKilled)
		{
			StartCoroutine (EnemyHitGround ());
		}
	}
	
	IEnumerator EnemyHitGround()
	{
		// The fall runs as a coroutine owned by this component; flashes are hidden after the
		// weapon's delay because killing shots start no ShootDelay.
		StartCoroutine (_animEnemyScript.Enemy_Hit_Ground ());
		
		yield return new WaitForSeconds (shootDelayValue);
		
		fireMuzzle.SetActive (false);
		fireMuzzle_Gun.SetActive (false);
		fireMuzzle_Shotgun.SetActive (false);
		fireMuzzle_Minigun.SetActive (false);
	}
	
	//WEAPON CHECKING
	void CheckWeapon()
	{
		//GUN
		if (PlayerPrefs.HasKey ("Weapon_Gun_Play")) {
			// Each key is checked on its own: if several exist, every matching flag is set, each
			// branch in Update runs, and the delay keeps the last matched value.
			shootDelayValue = 0.18f;
			shootDelay = shootDelayValue;
			isGun = true;
		}
		
		//RIFLE
		if (PlayerPrefs.HasKey ("Weapon_Rifle_Play")) {
			shootDelayValue = 0.5f;
			shootDelay = shootDelayValue;
			isRifle = true;
		}
		
		//SHOTGUN
		if (PlayerPrefs.HasKey ("Weapon_Shotgun_Play")) {
			shootDelayValue = 0.2f;
			shootDelay = shootDelayValue;
			isShotgun = true;
		}
		
		//MINIGUN
		if (PlayerPrefs.HasKey ("Weapon_Minigun_Play")) {
			shootDelayValue = 3.3f;
			shootDelay = shootDelayValue;
			isMinigun = true;
		}
		
		//HOWITZER
		if (PlayerPrefs.HasKey ("Weapon_Howitzer_Play")) {
			shootDelayValue = 0.7f;
			shootDelay = shootDelayValue;
			isHowitzer = true;
		}
	}

	//ENEMY CHECKING
	void CheckEnemy()
	{
		// Names are matched exactly; a name matching none leaves every threshold at 0, so one
		// wounding tap precedes the kill, and the howitzer's first shell kills.
		if(gameObject.name =="TULSGORN")
		{
			numberOfShots_gun = 4;
			numberOfShots_rifle = 1;
			numberOfShots_shotgun = 0;
			numberOfShots_minigun = -1;
			numberOfShots_howitzer = 1;
		}

		if(gameObject.name =="ARKHAN")
		{
			numberOfShots_gun = 1;
			numberOfShots_rifle = 0;
			numberOfShots_shotgun = -1;
			numberOfShots_minigun = -1;
			numberOfShots_howitzer = 1;
		}

		if(gameObject.name =="PIRATE_BOSS_RAGDOLL")
		{
			numberOfShots_gun = 10;
			numberOfShots_rifle = 4;
			numberOfShots_shotgun = 2;
			numberOfShots_minigun = -1;
			numberOfShots_howitzer = 0;
		}
		
		if(gameObject.name =="PIRATE_RAGDOLL")
		{
			numberOfShots_gun = 10;
			numberOfShots_rifle = 4;
			numberOfShots_shotgun = 2;
			numberOfShots_minigun = -1;
			numberOfShots_howitzer = 0;
		}

		if(gameObject.name =="BOSS_RAGDOLL")
		{
			numberOfShots_gun = 22;
			numberOfShots_rifle = 10;
			numberOfShots_shotgun = 6;
			numberOfShots_minigun = 0;
			numberOfShots_howitzer = 78;
		}
	}
}
