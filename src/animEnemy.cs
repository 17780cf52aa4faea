/*
 * Drives one enemy's legacy Animation clips and attack loops against the player character,
 * choosing behaviour from the type flags on the shared EnemySight component. Idle, shooting and
 * melee loops are coroutines that start a fresh copy of themselves at the end and stop once
 * enemyDead, enemyHitted, visibility or melee flags rule them out, so those flags are the main
 * shared state. Enemy_Hitted plays a hit reaction and, through enemyDelayHit, resumes shooting or
 * melee; Enemy_Hit_Ground kills the enemy and destroys it after a delay. Damage to the player goes
 * out by BroadcastMessage to MazeCharacter.
 */
using UnityEngine;
using System.Collections;

public class animEnemy : MonoBehaviour
{
	private Animation anim;
	
	public GUIscript2 _GUIscript2;
	public EnemySight _EnemySight;
	
	public GUI_healthbar_tulsgorn _GUI_healthbar_tulsgorn;
	public GUI_healthbar_arkhan _GUI_healthbar_arkhan;
	public GUI_healthbar_pirateboss _GUI_healthbar_pirateboss;
	public GUI_healthbar_pirate _GUI_healthbar_pirate;
	public GUI_healthbar_boss _GUI_healthbar_boss;
	
	public CameraRelativeControl _CRC;
	public musicSwitcher _musicSwitcher2;
	public animationsMaze _animationsMaze;
			
	/// <summary>
	/// getHitHeavyFront is listed twice, so it has a 2 in 6 chance; hitTheFloorFront here is what
	/// Enemy_Hitted checks to knock the enemy down.
	/// </summary>
	private string[] animationList_Hit = {"getHitHeavyLeft", "getHitHeavyRight", "hitTheFloorFront", "standAimingGetHitLightFront", "getHitHeavyFront", "getHitHeavyFront"};
	/// <summary>
	/// Used by pirates and the boss; enemyDelayHit reads the same list for the same types, so
	/// randomNumber's range and the clip length stay matched.
	/// </summary>
	private string[] animationList_Hit_PIRATEBOSS = {"getHitHeavyLeft", "getHitHeavyRight", "getHitHeavyFront"};
	
	/// <summary>
	/// idleStandAiming fills three of five slots, so it is picked 3 times in 5.
	/// </summary>
	private string[] animationList_Idle = {"idleStandAiming", "standReload", "idleStandAiming", "idleStandAiming", "idleStandNoAim"};
	/// <summary>
	/// Arkhan's melee loop picks from these; only meleeAttack gets the longer wait there.
	/// </summary>
	private string[] animationList_ArkhanMelee = {"standShoot", "standShootA", "standShootB", "meleeAttack"};
	
	public Rigidbody rb;
	public int randomNumber;
	public int randomNumberIdle;
	public bool startFallAnim;
	public bool startHitAnim;
	public bool enemyDead;
	public bool enemyHitted;
	public bool isEnemyShooting;
	public bool isDodgedRight;
	public bool isClimbing;
	public bool isOnFloor;
	
	private bool arkhanMeleeIsRunning;
	public string LevelNameAnim;	
	
	public GameObject MazeCharacter;
	public Transform MazePlayer;
	public Transform EnemyTargetPosition;
	public GameObject enemyMuzzle;
	public GameObject bloodAfterDeath;
	
	/// <summary>
	/// Dodge speed in units per second; at 60 fps the enemy moves about 0.083 units a frame toward
	/// EnemyTargetPosition.
	/// </summary>
	private float speedEnemy = 5f;
	private float speedEnemyClimb = 100f;
	
	/// <summary>
	/// Hits taken so far; it only grows and is passed to the health bar of the matching type.
	/// </summary>
	private int HitEnemyNumber;
	
	public Rigidbody projectileBoss;
	/// <summary>
	/// Applied once along a unit direction, so this value alone sets how hard the boss projectile
	/// is pushed.
	/// </summary>
	public float shotForceBoss = 1000f;
	public Transform shotPosBoss;
	private Vector3 dirBoss;
	private Rigidbody shotBoss;	
	public Transform projectileTargetBoss;

	void Start ()
	{
		anim = GetComponent<Animation>();
		StartCoroutine(StartEnemyAnim_Idle());
		
		// DodgeRight reads this to choose the mirrored dodge clip in level3.
		LevelNameAnim = Application.loadedLevelName;
	}

	/// <summary>
	/// Each frame: face the player while a clip plays and the player is grounded, switch a visible
	/// Arkhan to running when no clip plays, and slide toward EnemyTargetPosition during a dodge.
	/// </summary>
	void Update ()
	{
		if(anim.isPlaying)
		{
			if(_CRC.character.isGrounded == true)
			{
				transform.LookAt(MazePlayer);
			}
		}

		// No playing clip means Arkhan has finished its last action; runStart is cleared before
		// ArkhanRunTowardsMaze is called.
		if(!anim.isPlaying)
		{
			if(!enemyDead)
			{
				if(_EnemySight.isMazeVisible == true)
				{
					if(_EnemySight.isARKHAN == true)
					{
						Run_Arkhan();
						
						_EnemySight.runStart = false;
						_EnemySight.ArkhanRunTowardsMaze();
					}
				}
			}
		}

		if(isDodgedRight == true)
		{
			// MoveTowards never overshoots, so the enemy stops exactly at EnemyTargetPosition if
			// the dodge lasts long enough.
			float dodgeSpeed = speedEnemy * Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position, EnemyTargetPosition.position, dodgeSpeed); 
		}
	}
	
	/// <summary>
	/// Holds enemyHitted true for the length of the hit clip chosen by randomNumber, which blocks
	/// the shooting and melee loops, then restarts an attack unless the enemy is mid-shot or on the
	/// floor.
	/// </summary>
	IEnumerator enemyDelayHit()
	{
		enemyHitted = true;
		
		// These three types index the shorter pirate list, matching the list Enemy_Hitted picks
		// from for them.
		if(_EnemySight.isPIRATE_BOSS == true || _EnemySight.isPIRATE_SMALL == true || _EnemySight.isBOSS == true)
		{
			yield return new WaitForSeconds(anim[animationList_Hit_PIRATEBOSS[randomNumber]].length);
		}
		else
		{
			yield return new WaitForSeconds(anim[animationList_Hit[randomNumber]].length);
		}
		
		enemyHitted = false;
		
		if(isEnemyShooting == false)
		{
			if(isOnFloor == false)
			{
				if(_EnemySight.isMeleeAttack == false)
				{
					// A non-melee Arkhan gets no restart here; Update switches it to running once
					// no clip plays.
					if(_EnemySight.isARKHAN == false)
					{
						StartCoroutine(EnemyStandShootSecondary());
					}
				}
				else if(_EnemySight.isMeleeAttack == true)
				{
					if(_EnemySight.isARKHAN == false)
					{
						MeleeAttack();
					}
					else
					{
						Arkhan_MeleeAttack();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Disabling the Animation component stops it posing the model; used on death for types other
	/// than Arkhan and Tulsgorn.
	/// </summary>
	void EnableRagdoll()
	{
		anim.enabled = false;
	}
	
	void FallAnimation()
	{

	}

	void DodgeForward()
	{
		anim.CrossFade("dodgeForward", 0.3f, PlayMode.StopAll);
	}

	/// <summary>
	/// isDodgedRight lets Update slide the enemy while the clip plays; level3 uses dodgeLeft but
	/// the same move toward EnemyTargetPosition. Afterwards both dodge flags are cleared and
	/// shooting resumes.
	/// </summary>
	public IEnumerator DodgeRight()
	{
		isDodgedRight = true;
		
		if(LevelNameAnim != "level3")
		{
			anim.CrossFade("dodgeRight", 0.3f, PlayMode.StopAll);
			yield return new WaitForSeconds(anim["dodgeRight"].length);
		}
		else
		{
			anim.CrossFade("dodgeLeft", 0.3f, PlayMode.StopAll);
			yield return new WaitForSeconds(anim["dodgeLeft"].length);
		}

		isDodgedRight = false;
		_EnemySight.isDodgeRight = false;
		
		StartCoroutine(EnemyStandShootSecondary());
	}

	/// <summary>
	/// The wait length comes from anim.clip, the component's default clip, before EnemySight is
	/// told to move for the climb.
	/// </summary>
	public IEnumerator ClimbPullUp()
	{
		anim.CrossFade("climbPullUp", 0.3f, PlayMode.StopAll);
		yield return new WaitForSeconds(anim.clip.length);
		_EnemySight.UpdateMoveForClimb();
		isClimbing = true;
		_EnemySight.isHiding = false;
	}

	/// <summary>
	/// After recoverFront's length the enemy is off the floor, and enemyDelayHit runs again so
	/// attacks can resume.
	/// </summary>
	IEnumerator waitRecoverFront()
	{
		yield return new WaitForSeconds(anim["recoverFront"].length);
		isOnFloor = false;
		StartCoroutine(enemyDelayHit());
	}
	
	/// <summary>
	/// Turns the player's camera toward this enemy, plays a hit reaction and the type's scream.
	/// </summary>
	public void Enemy_Hitted()
	{
		StartCoroutine(_CRC.LookAtEnemyMaze(EnemyTargetPosition));
		
		if(_EnemySight.isARKHAN == true || _EnemySight.isTULSGORN == true)
		{
			if(isOnFloor == false)
			{
				// randomNumber is picked first: the coroutine reads it before its first yield.
				randomNumber = Random.Range(0,animationList_Hit.Length);
				StartCoroutine(enemyDelayHit());
				anim.CrossFade(animationList_Hit[randomNumber], 0.2f, PlayMode.StopAll);
			}
			
			// True when the random pick just started hitTheFloorFront, or when a floored enemy is
			// hit again while it plays; recoverFront is then queued to follow it.
			if(anim.IsPlaying("hitTheFloorFront"))
			{
				isOnFloor = true;
				anim.CrossFadeQueued("recoverFront", 0.2f, QueueMode.CompleteOthers);
				StartCoroutine(waitRecoverFront());
			}
			else
			{
				isOnFloor = false;
			}
		}
		else			
		{
			// The boss gets a hit clip but no enemyDelayHit, so enemyHitted is not set and its
			// fire loop keeps running through hits.
			if(_EnemySight.isBOSS == false)
			{
				StartCoroutine(enemyDelayHit());
			}
			
			randomNumber = Random.Range(0,animationList_Hit_PIRATEBOSS.Length);
			anim.CrossFade(animationList_Hit_PIRATEBOSS[randomNumber], 0.3f, PlayMode.StopAll);
		}
		AudioEnemyHit();
	}

	/// <summary>
	/// Sets enemyDead, which each loop checks when it next starts, hides the muzzle and clears
	/// visibility; Arkhan and Tulsgorn fall, show blood after 1 s and are destroyed after 4 s,
	/// others go limp and are destroyed after 3 s.
	/// </summary>
	public IEnumerator Enemy_Hit_Ground()
	{
		StartCoroutine(_CRC.LookAtEnemyMaze(EnemyTargetPosition));
		AudioEnemyHit_Ground();
		
		if(_EnemySight.isARKHAN == true || _EnemySight.isTULSGORN == true)
		{
			enemyDead = true;
			enemyMuzzle.SetActive(false);
			anim.CrossFade("hitTheFloorFront", 0.3f, PlayMode.StopAll);
			_EnemySight.isMazeVisible = false;			
			yield return new WaitForSeconds(1f);
			bloodAfterDeath.SetActive(true);
			_EnemySight.isMazeVisible = false;
			yield return new WaitForSeconds(3f);
			Destroy(gameObject);
		}
		else
		{
			enemyDead = true;
			anim.Stop();
			EnableRagdoll();
			enemyMuzzle.SetActive(false);
			_EnemySight.isMazeVisible = false;
			yield return new WaitForSeconds(3f);
			Destroy(gameObject);
		}
	}

	void StartEnemyAnim()
	{
		anim.CrossFade("runAimingForward", 0.3f, PlayMode.StopAll);
	}

	public void Run_Arkhan()
	{
		anim.CrossFade("standRunNoAim", 0.3f, PlayMode.StopAll);
	}

	/// <summary>
	/// Loops random idle clips, restarting after each clip's length, while the enemy is alive and
	/// unseen and is neither Arkhan nor the boss; it ends at the first restart after the player
	/// becomes visible.
	/// </summary>
	public IEnumerator StartEnemyAnim_Idle()
	{
		if(!enemyDead)
		{
			if(!_EnemySight.isMazeVisible)
			{
				if(!_EnemySight.isARKHAN)
				{
					if(!_EnemySight.isBOSS)
					{
						// Random.Range(0,5) returns 0 to 4, so every one of the five entries can
						// be picked.
						randomNumberIdle = Random.Range(0,animationList_Idle.Length);
						anim.CrossFade(animationList_Idle[randomNumberIdle], 0.4f, PlayMode.StopAll);
						enemyMuzzle.SetActive(false);
						yield return new WaitForSeconds(anim[animationList_Idle[randomNumberIdle]].length);
						StartCoroutine(StartEnemyAnim_Idle());
					}
				}
			}
		}
	}

	/// <summary>
	/// Fire loop per enemy type: each pass shoots once, waits out fixed timings and starts a fresh
	/// copy of itself, so it ends when any guard fails at the start of a pass.
	/// </summary>
	public IEnumerator EnemyStandShootSecondary()
	{
		if(_EnemySight.isTULSGORN == true)
		{
			if(!enemyDead)
			{
				if(!enemyHitted)
				{
					if(_EnemySight.isMazeVisible)
					{
						if(_EnemySight.isMeleeAttack == false)
						{
							enemyMuzzle.SetActive(true);
							ShootMaze();
							// The flag covers the 0.8 s Tulsgorn shot, so enemyDelayHit does not
							// start a second loop during it.
							isEnemyShooting = true;
							anim.CrossFade("standShootSecondary", 0.2f, PlayMode.StopAll);
							yield return new WaitForSeconds(0.16f);
							enemyMuzzle.SetActive(false);
							yield return new WaitForSeconds(0.64f);
							isEnemyShooting = false;
							StartCoroutine(EnemyStandShootSecondary());
						}
					}
				}
			}
		}
		
		else if(_EnemySight.isPIRATE_BOSS == true)
		{
			if(!enemyDead)
			{
				if(!enemyHitted)
				{
					if(_EnemySight.isMazeVisible)
					{
						if(_EnemySight.isMeleeAttack == false)
						{
							// Pirates also test isEnemyShooting here, but it is cleared before the
							// reload wait, so only the shot itself is guarded.
							if(isEnemyShooting == false)
							{
								enemyMuzzle.SetActive(true);
								StartCoroutine(ShootMazePirateBoss());
								isEnemyShooting = true;
								anim.CrossFade("standShoot", 0.25f, PlayMode.StopAll);
								// One pirate boss cycle is 1.4 s of shooting plus 2.12 s of
								// reload, 3.52 s in all.
								yield return new WaitForSeconds(1.4f);
								enemyMuzzle.SetActive(false);
								isEnemyShooting = false;
								anim.CrossFade("standReload", 0.3f, PlayMode.StopAll);
								yield return new WaitForSeconds(2.12f);
								StartCoroutine(EnemyStandShootSecondary());
							}
						}
					}
				}
			}
		}
		
		else if(_EnemySight.isPIRATE_SMALL == true)
		{
			if(!enemyDead)
			{
				if(!enemyHitted)
				{
					if(_EnemySight.isMazeVisible)
					{
						if(_EnemySight.isMeleeAttack == false)
						{
							if(isEnemyShooting == false)
							{
								enemyMuzzle.SetActive(true);
								StartCoroutine(ShootMazePirate());
								isEnemyShooting = true;
								anim.CrossFade("standShoot", 0.25f, PlayMode.StopAll);
								// A small pirate cycle is 1.6 s plus 2.12 s, 3.72 s in all.
								yield return new WaitForSeconds(1.6f);
								enemyMuzzle.SetActive(false);
								isEnemyShooting = false;
								anim.CrossFade("standReload", 0.3f, PlayMode.StopAll);
								yield return new WaitForSeconds(2.12f);
								StartCoroutine(EnemyStandShootSecondary());
							}
						}
					}
				}
			}
		}
		
		else if(_EnemySight.isBOSS == true)
		{
			if(!enemyDead)
			{
				if(!enemyHitted)
				{
					if(_EnemySight.isMazeVisible)
					{
						if(_EnemySight.isMeleeAttack == false)
						{
							if(isEnemyShooting == false)
							{
								// The boss fires a physical projectile instead of showing the
								// muzzle; idleStandAiming is queued after the shot, and a cycle
								// lasts 1.6 s.
								StartCoroutine(ShootMazeBoss());
								isEnemyShooting = true;
								anim.CrossFade("standShoot", 0.25f, PlayMode.StopAll);
								anim.CrossFadeQueued("idleStandAiming", 0.2f, QueueMode.CompleteOthers);
								yield return new WaitForSeconds(1.6f);
								isEnemyShooting = false;
								StartCoroutine(EnemyStandShootSecondary());
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Restarts the idle loop, which only keeps going while the player is not visible.
	/// </summary>
	void AnimationAfterTargetReach()
	{
		StartCoroutine(StartEnemyAnim_Idle());
	}

	/// <summary>
	/// Tulsgorn has its own melee loop; every other type reaching here uses the pirate boss loop.
	/// </summary>
	public void MeleeAttack()
	{
		if(_EnemySight.isTULSGORN == true)
		{
			StartCoroutine(MeleeAttackOnMaze());
		}
		else
		{
			PirateBoss_MeleeAttack();
		}
	}

	public void Arkhan_MeleeAttack()
	{
		StartCoroutine(ArkhanMeleeAttackOnMaze());
	}
	
	void PirateBoss_MeleeAttack()
	{
		StartCoroutine(PirateBossMeleeAttackOnMaze());
	}
	
	/// <summary>
	/// BroadcastMessage reaches Maze_Hit on MazeCharacter and every child; animationsMaze.Maze_Hit
	/// adds 0.5 per call.
	/// </summary>
	void ShootMaze()
	{
		MazeCharacter.BroadcastMessage("Maze_Hit");
		
		if(_EnemySight.isTULSGORN == true)
		{
			_musicSwitcher2.AudioShotgunShot_Tulsgorn();
		}
	}
	
	/// <summary>
	/// Two hits 0.2 s apart, so one pirate boss shot adds 1.0 to hitMazeNumber in animationsMaze.
	/// </summary>
	public IEnumerator ShootMazePirateBoss()
	{
		_musicSwitcher2.AudioShotgunShot_PirateBoss();
		MazeCharacter.BroadcastMessage("Maze_Hit");
		yield return new WaitForSeconds(0.2f);
		MazeCharacter.BroadcastMessage("Maze_Hit");
	}
	
	/// <summary>
	/// Three hits over 0.4 s, adding 1.5 in animationsMaze.
	/// </summary>
	IEnumerator ShootMazePirate()
	{
		_musicSwitcher2.AudioShotgunShot_Pirate();
		MazeCharacter.BroadcastMessage("Maze_Hit");
		yield return new WaitForSeconds(0.2f);
		MazeCharacter.BroadcastMessage("Maze_Hit");
		yield return new WaitForSeconds(0.2f);
		MazeCharacter.BroadcastMessage("Maze_Hit");
	}	
	
	/// <summary>
	/// Aims with a unit vector from shotPosBoss to projectileTargetBoss and keeps the spawned body
	/// in shotBoss so DestroyProjectileObstacle can remove it.
	/// </summary>
	IEnumerator ShootMazeBoss()
	{
		_musicSwitcher2.AudioHowitzerStart();
		dirBoss = projectileTargetBoss.transform.position - shotPosBoss.position;
		dirBoss = dirBoss.normalized;
		shotBoss = (Rigidbody) Instantiate(projectileBoss, shotPosBoss.position, shotPosBoss.rotation);
		shotBoss.AddForce(dirBoss * shotForceBoss);
		yield return new WaitForSeconds(2.6f);
	}
	
	/// <summary>
	/// Only the latest projectile is reachable; shotBoss is null until the boss has fired.
	/// </summary>
	public void DestroyProjectileObstacle()
	{
		Destroy(shotBoss.gameObject);
	}
	
	/// <summary>
	/// One Tulsgorn melee hit every 0.533 s while isMeleeAttack holds; isEnemyShooting is held
	/// during the swing so enemyDelayHit will not start another attack.
	/// </summary>
	IEnumerator MeleeAttackOnMaze()
	{
		if(!enemyDead)
		{
			if(!enemyHitted)
			{
				if(_EnemySight.isMazeVisible == true)
				{
					if(_EnemySight.isMeleeAttack == true)
					{
						anim.CrossFade("meleeAttack", 0.3f, PlayMode.StopAll);
						MazeCharacter.BroadcastMessage("Maze_Hit_Melee");
						_musicSwitcher2.AudioMelee_Tulsgorn();
						isEnemyShooting = true;
						yield return new WaitForSeconds(0.533f);
						isEnemyShooting = false;
						StartCoroutine(MeleeAttackOnMaze());
					}
				}
			}
		}
	}

	/// <summary>
	/// A while loop rechecked each pass that does not test isMazeVisible; every picked clip deals a
	/// melee hit, after which it waits 0.53 s for meleeAttack or 0.32 s otherwise.
	/// </summary>
	IEnumerator ArkhanMeleeAttackOnMaze()
	{
		while (!enemyDead && !enemyHitted && _EnemySight.isMeleeAttack == true)
		{
			arkhanMeleeIsRunning = true;
			randomNumber = Random.Range(0, animationList_ArkhanMelee.Length);
			anim.CrossFade(animationList_ArkhanMelee[randomNumber], 0.4f, PlayMode.StopAll);
			
			// Checked right after the CrossFade, so this tests whether the clip just picked is
			// meleeAttack.
			if(anim.IsPlaying("meleeAttack"))
			{
				MazeCharacter.BroadcastMessage("Maze_Hit_Melee");
				_musicSwitcher2.AudioMelee_Tulsgorn();
				yield return new WaitForSeconds(0.53f);
			}
			else
			{
				MazeCharacter.BroadcastMessage("Maze_Hit_Melee");
				_musicSwitcher2.AudioMelee_Tulsgorn();
				yield return new WaitForSeconds(0.32f);
			}
		}
	}
	
	/// <summary>
	/// Same pattern as the Tulsgorn melee loop, with a 0.9 s period.
	/// </summary>
	IEnumerator PirateBossMeleeAttackOnMaze()
	{
		if(!enemyDead)
		{
			if(!enemyHitted)
			{
				if(_EnemySight.isMazeVisible == true)
				{
					if(_EnemySight.isMeleeAttack == true)
					{
						anim.CrossFade("meleeAttack", 0.3f, PlayMode.StopAll);
						MazeCharacter.BroadcastMessage("Maze_Hit_Melee");
						_musicSwitcher2.AudioMelee_Tulsgorn();
						isEnemyShooting = true;
						yield return new WaitForSeconds(0.9f);
						isEnemyShooting = false;
						StartCoroutine(PirateBossMeleeAttackOnMaze());
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Handles every type flag, not only Tulsgorn: each true flag adds one to HitEnemyNumber and
	/// sends it to that type's bar, so the third hit sends 3.
	/// </summary>
	public void Tulsgorn_Change_Healthbar()
	{
		if(_EnemySight.isTULSGORN == true)
		{
			HitEnemyNumber = HitEnemyNumber + 1;
			_GUI_healthbar_tulsgorn.Healthbar_Tulsgorn(HitEnemyNumber);
		}
		
		if(_EnemySight.isARKHAN == true)
		{
			HitEnemyNumber = HitEnemyNumber + 1;
			_GUI_healthbar_arkhan.Healthbar_Arkhan(HitEnemyNumber);
		}
		
		if(_EnemySight.isPIRATE_BOSS == true)
		{
			HitEnemyNumber = HitEnemyNumber + 1;
			_GUI_healthbar_pirateboss.Healthbar_PirateBoss(HitEnemyNumber);
		}
		
		if(_EnemySight.isPIRATE_SMALL == true)
		{
			HitEnemyNumber = HitEnemyNumber + 1;
			_GUI_healthbar_pirate.Healthbar_Pirate(HitEnemyNumber);
		}
		
		if(_EnemySight.isBOSS == true)
		{
			HitEnemyNumber = HitEnemyNumber + 1;
			_GUI_healthbar_boss.Healthbar_Boss(HitEnemyNumber);
		}
	}

	/// <summary>
	/// Plays the type's scream; Arkhan and small pirates also get runTowardsMaze cleared, and the
	/// boss shares the pirate boss scream.
	/// </summary>
	void AudioEnemyHit()
	{
		if(_EnemySight.isARKHAN)
		{
			_EnemySight.runTowardsMaze = false;
			_musicSwitcher2.AudioHitScream_Enemy();
		}
		
		if(_EnemySight.isTULSGORN)
		{
			_musicSwitcher2.AudioHitScream_EnemyTulsgorn();
		}
		
		if(_EnemySight.isPIRATE_SMALL)
		{
			_EnemySight.runTowardsMaze = false;
			_musicSwitcher2.AudioHitScream_EnemyPirate();
		}
		
		if(_EnemySight.isPIRATE_BOSS)
		{
			_musicSwitcher2.AudioHitScream_EnemyPirateBoss();
		}

		if(_EnemySight.isBOSS)
		{
			_musicSwitcher2.AudioHitScream_EnemyPirateBoss();
		}
	}
	
	/// <summary>
	/// Same effects as AudioEnemyHit, called from Enemy_Hit_Ground.
	/// </summary>
	void AudioEnemyHit_Ground()
	{
		if(_EnemySight.isARKHAN)
		{
			_EnemySight.runTowardsMaze = false;
			_musicSwitcher2.AudioHitScream_Enemy();
		}
		
		if(_EnemySight.isTULSGORN)
		{
			_musicSwitcher2.AudioHitScream_EnemyTulsgorn();
		}
		
		if(_EnemySight.isPIRATE_SMALL)
		{
			_EnemySight.runTowardsMaze = false;
			_musicSwitcher2.AudioHitScream_EnemyPirate();
		}
		
		if(_EnemySight.isPIRATE_BOSS)
		{
			_musicSwitcher2.AudioHitScream_EnemyPirateBoss();
		}
		
		if(_EnemySight.isBOSS)
		{
			_musicSwitcher2.AudioHitScream_EnemyPirateBoss();
		}
	}
}
