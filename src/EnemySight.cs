/*
 * Drives one enemy's reaction to the player inside its trigger sphere: raycasts toward Maze decide
 * whether to start shooting or a melee attack, and those calls switch the camera through the
 * SmoothFollow script and toggle the matching health bar. The isTULSGORN, isPIRATE_BOSS,
 * isPIRATE_SMALL and isBOSS flags pick the shooting behaviour, while isARKHAN picks a
 * run-then-melee behaviour driven from Update by distance to MazeForTowards. Latch flags keep each
 * transition from repeating on every physics tick, and OnTriggerExit resets them through
 * StopShooting. The static isSomeTulsgornActive is shared by all instances and read by the health
 * bar scripts after a bar fades out.
 */
using UnityEngine;
using System.Collections;

public class EnemySight : MonoBehaviour
{
	public GameObject		_shootmode;
	public bool				isARKHAN;
	public bool				isTULSGORN;
	public bool				isPIRATE_BOSS;
	public bool				isPIRATE_SMALL;
	public bool				isBOSS;
	public Transform		Maze;
	public Transform		EnemyTransformParent;
	public Transform		MazeForTowards;
	public GameObject		_EnemyCharacterAnim;
	/// <summary>
	/// Units per second; Update scales it by Time.deltaTime so the run speed does not depend on
	/// frame rate.
	/// </summary>
	public float			speedTowardsMaze;      
	/// <summary>
	/// startShoot, stopShoot and startMelee latch the shoot, stop and melee transitions so each one
	/// runs once until the opposite transition clears its flag.
	/// </summary>
	private bool			startShoot;
	private bool			stopShoot;
	private bool			startMelee;
	private bool			stopMelee;
	private bool			stopCameraDefaultAfterFight;
	public bool 			runTowardsMaze;
	public bool				runStart;
	private float			distanceFromMaze;
	private float			distFromMaze;
	private float			stepTowards;
	public SphereCollider	col;
	[System.NonSerialized]
	public bool				isMazeVisible;
	[System.NonSerialized]
	public bool				isMeleeAttack;
	public bool				isHiding;
	public bool				isDodgeRight;
	/// <summary>
	/// Static, so every EnemySight instance reads and writes the same value; the health bar scripts
	/// read it to decide whether to bring other bars back.
	/// </summary>
	public static bool		isSomeTulsgornActive;
	public GUIscript2		_GUIscript2;
	public GUI_healthbar_tulsgorn 	_GUI_healthbar_tulsgorn;
	public GUI_healthbar_arkhan 	_GUI_healthbar_arkhan;
	public GUI_healthbar_pirateboss _GUI_healthbar_pirateboss;
	public GUI_healthbar_pirate		_GUI_healthbar_pirate;
	public GUI_healthbar_boss		_GUI_healthbar_boss;
	public animEnemy 		_animEnemy;
	public CameraRelativeControl _CRC2;
	public GameObject		_CameraPivot;
	public SmoothFollow		_CameraPivotScript;
	public CharacterController character;
	/// <summary>
	/// Largest distance to MazeForTowards at which StartShooting proceeds; Start overrides it for
	/// the shooting types, while an Arkhan keeps the inspector value.
	/// </summary>
	public float			distFromMazeValue;

	void Start ()
	{
		if (isTULSGORN || isPIRATE_BOSS || isPIRATE_SMALL) {
			distFromMazeValue = 13.0f;
		}

		// Checked after the first branch, so an enemy flagged as both a boss and another shooting
		// type ends with 20.
		if (isBOSS) {
			distFromMazeValue = 20.0f;
		}
	}

	void Update ()
	{
		// Computed every frame before anything reads it; StartShooting and ArkhanMeleeAttack
		// compare against this cached value.
		distFromMaze		= Vector3.Distance (MazeForTowards.position, EnemyTransformParent.position);
		// While isMazeVisible stays true, the static flag and the shoot mode object are set again
		// every frame.
		if (isMazeVisible) {
			isSomeTulsgornActive = true;
			_shootmode.SetActive (true);
		}

		if (runTowardsMaze && !_animEnemy.enemyDead) {
			// The direction is flattened and normalized and then has gravity added, so one Move
			// call also pushes the controller down; with speed 4, deltaTime 0.02 and default
			// gravity, the step is 0.08 sideways and about 0.78 down.
			Vector3 vector	= MazeForTowards.position - EnemyTransformParent.position;
			vector.y		= 0;
			vector.Normalize ();
			vector += Physics.gravity;
			stepTowards		= speedTowardsMaze * Time.deltaTime;
			character.Move (vector * stepTowards);
		}

		if (isARKHAN) {
			// Within 3.3 a melee coroutine is started each frame; it waits 0.2 s and attacks only
			// within 1.8 and while startMelee is clear, so repeated starts do nothing.
			if (distFromMaze <= 3.3f) {
				StartCoroutine (ArkhanMeleeAttack ());
			} else {
				ArkhanRunTowardsMaze ();
			}
		}
	}

	void OnTriggerStay (Collider other)
	{		
		if (other.gameObject.tag == "Player") {
			RaycastHit hit;
			Vector3 direction = Maze.position - transform.position;

			if (!_animEnemy.enemyDead) {							
				if (isTULSGORN || isPIRATE_BOSS || isPIRATE_SMALL || isBOSS) {

					// Skipped while a melee is running; the ray reaches twice the trigger radius,
					// and only a first hit on an object named "Character" while the player is
					// grounded starts shooting.
					if (!isMeleeAttack && Physics.Raycast (transform.position, direction, out hit, col.radius * 2)) {
						if (hit.collider.gameObject.name == "Character" && _CRC2.character.isGrounded) {
							StartShooting ();												
						} 
					}							

					// A 2-unit ray decides melee range; only a Tulsgorn melees, and a miss clears
					// isMeleeAttack so the shooting ray runs again on the next tick.
					if (Physics.Raycast (transform.position, direction, out hit, 2)) {
						if (hit.collider.tag == "Player" && _CRC2.character.isGrounded) {
							if (!isPIRATE_BOSS && !isPIRATE_SMALL && !isBOSS) {
								startMeleeAttack ();
							} 
						}			
					} else {
						isMeleeAttack = false;
					}
					
				} 

				// Setting this makes Update enable the shoot mode object for Arkhan.
				if (isARKHAN) {
					isMazeVisible = true;
				} 
			} else {
				// A dead enemy clears the shared flag and schedules the camera reset, which
				// re-checks the flag after a short delay.
				isSomeTulsgornActive = false;
				StartCoroutine (CameraDefaultAfterFight ());
			}
		}
	}

	void OnTriggerExit (Collider other)
	{	
		if (other.gameObject.tag == "Player") {
			if (isTULSGORN || isPIRATE_BOSS || isPIRATE_SMALL || isBOSS) {
				StopShooting ();
			}

			if (isARKHAN) {
				isMazeVisible = false;
				_shootmode.SetActive (false);
			}	
		}
	}

	IEnumerator CameraDefaultAfterFight ()
	{
		// The 0.2 s wait lets another enemy's Update set the shared flag again;
		// stopCameraDefaultAfterFight makes the reset run once until StopShooting clears it.
		yield return new WaitForSeconds (0.2f);
		if (!isSomeTulsgornActive && !stopCameraDefaultAfterFight) {
			_shootmode.SetActive (false);
			stopCameraDefaultAfterFight		= true;
			StartCoroutine (_CameraPivotScript.SwitchCamerasDefault ());			
		}
	}

	void StartShooting ()
	{		
		// Needs both the latch to be clear and the enemy to be within distFromMazeValue, e.g.
		// within 13 for a Tulsgorn.
		if (!startShoot && distFromMaze <= distFromMazeValue) {
			TurnOnHealthbarsEnemySight ();
			StartCoroutine (_CameraPivotScript.SwitchCameras ());
			isMazeVisible				= true;
			isMeleeAttack				= false;
			startShoot					= true;
			stopShoot					= false;
			startMelee					= false;
			StartCoroutine (EventAnim_Hide ());
			StartCoroutine (EventAnim_DodgeLeft ());
			// Bosses let the player keep moving; every other type stops the player's movement.
			if (!isBOSS) {
				_CRC2.MoveStop ();
			}
			// Hiding or dodging enemies play ClimbPullUp or DodgeRight from the coroutines above
			// instead of the standing shot.
			if (!isHiding && !isDodgeRight) {
				StartCoroutine (_animEnemy.EnemyStandShootSecondary ());
			} 
		} 
	}

	void StopShooting ()
	{
		// Skipped for a dead enemy, whose camera reset goes through CameraDefaultAfterFight
		// instead.
		if (!stopShoot && !_animEnemy.enemyDead) {
			stopCameraDefaultAfterFight 		= false;
			StartCoroutine (_CameraPivotScript.SwitchCamerasDefault ());

			TurnOffHealthbarsEnemySight ();
			_shootmode.SetActive (false);
			isMazeVisible				= false;
			isMeleeAttack				= false;
			stopShoot					= true;
			startShoot					= false;
			startMelee					= false;

			if (!isBOSS) {
				StartCoroutine (_animEnemy.StartEnemyAnim_Idle ());
			}
		}
	}

	void startMeleeAttack ()
	{
		// Clearing startShoot lets StartShooting run again once the melee ray misses.
		if (!startMelee) {
			isMeleeAttack					= true;
			startMelee						= true;
			startShoot						= false;
			_animEnemy.MeleeAttack ();
		}
	}

	IEnumerator EventAnim_Hide ()
	{			
		// Starts the climb only when isHiding, then yields one frame; otherwise the coroutine ends
		// at once.
		if (isHiding) {
			StartCoroutine (_animEnemy.ClimbPullUp ());
			yield return null;
		}
	}

	IEnumerator EventAnim_DodgeLeft ()
	{			
		if (isDodgeRight) {
			StartCoroutine (_animEnemy.DodgeRight ());
			yield return null;
		}
	}

	/// <summary>
	/// Moves the parent to this object's world position and zeroes the local offset, so the object
	/// keeps its place and the parent catches up with it.
	/// </summary>
	public void UpdateMoveForClimb ()
	{
		transform.parent.position		= transform.position;				
		transform.localPosition			= Vector3.zero;
	}

	public void ArkhanRunTowardsMaze ()
	{
		// runStart latches the run so it starts once; ArkhanMeleeAttack clears it again.
		if (!runStart && !_animEnemy.enemyDead) {
			_GUI_healthbar_arkhan.TurnOffArkhanHealthbar ();
			runTowardsMaze		= true;			
			isMeleeAttack		= false;
			startMelee			= false;
			_animEnemy.Run_Arkhan ();
			StartCoroutine (_CameraPivotScript.SwitchCamerasDefault ());
			runStart		= true;
		}
	}

	IEnumerator ArkhanMeleeAttack ()
	{
		if (!_animEnemy.enemyDead) {
			yield return new WaitForSeconds (0.2f);
			// Re-checks the distance after the delay with the tighter 1.8 limit, so an Arkhan
			// between 1.8 and 3.3 neither runs nor attacks.
			if (!startMelee && distFromMaze <= 1.8f) {
				_GUI_healthbar_arkhan.TurnOnArkhanHealthbar ();
				isMeleeAttack		= true;
				runStart			= false;
				runTowardsMaze		= false;
				_animEnemy.Arkhan_MeleeAttack ();
				StartCoroutine (_CameraPivotScript.SwitchCameras ());
				startMelee	= true;
			}
		}
	}

	void TurnOnHealthbarsEnemySight ()
	{
		// The flags are checked independently, so an enemy with several flags turns on several
		// bars.
		if (isTULSGORN) {
			_GUI_healthbar_tulsgorn.TurnOnTulsgornHealthbar ();
		}

		if (isPIRATE_BOSS) {
			_GUI_healthbar_pirateboss.TurnOnPirateBossHealthbar ();
		}

		if (isPIRATE_SMALL) {
			_GUI_healthbar_pirate.TurnOnPirateHealthbar ();
		}

		if (isBOSS) {
			_GUI_healthbar_boss.TurnOnBossHealthbar ();
		}
	}

	void TurnOffHealthbarsEnemySight ()
	{
		if (isTULSGORN) {
			_GUI_healthbar_tulsgorn.TurnOffTulsgornHealthbar ();
		}

		if (isPIRATE_BOSS) {
			_GUI_healthbar_pirateboss.TurnOffPirateBossHealthbar ();
		}

		if (isPIRATE_SMALL) {
			_GUI_healthbar_pirate.TurnOffPirateHealthbar ();
		}

		if (isBOSS) {
			_GUI_healthbar_boss.TurnOffBossHealthbar ();
		}
	}
}
