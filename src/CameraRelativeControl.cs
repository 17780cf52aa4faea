using UnityEngine;
using System.Collections;

/// <summary>
/// The player's controls: the run, stop and jump buttons and the two held turn arrows. While
/// running, the character moves forward at speed; gravity always pulls it down.
/// </summary>
public class CameraRelativeControl : MonoBehaviour {

	public CharacterController character;
	// instCharacter sets it per soldier; with no soldier saved it stays 4.5.
	public float speed = 4.5f;

	// Held turn arrows: PointerL1 turns left, PointerL2 turns right.
	public PointerListener PointerL1;
	public PointerListener PointerL2;

	float turnSpeed = 120f;
	float jumpSpeed = 6f;

	animationsMaze _animationsMaze;
	audioFootsteps _audioFootsteps;

	bool isRunning;
	float verticalSpeed;

	void Awake () {
		character = GetComponent<CharacterController> ();
		_animationsMaze = GetComponent<animationsMaze> ();
		_audioFootsteps = GetComponent<audioFootsteps> ();
	}

	void Update () {
		if (PointerL1 && PointerL1.pressed) {
			transform.Rotate (Vector3.up * -turnSpeed * Time.deltaTime, Space.World);
		}
		if (PointerL2 && PointerL2.pressed) {
			transform.Rotate (Vector3.up * turnSpeed * Time.deltaTime, Space.World);
		}

		if (character.isGrounded && verticalSpeed < 0) {
			verticalSpeed = 0;
		}
		verticalSpeed += Physics.gravity.y * Time.deltaTime;

		Vector3 motion = Vector3.zero;
		if (isRunning) {
			motion = transform.rotation * Vector3.forward * speed;
		}
		motion.y = verticalSpeed;
		character.Move (motion * Time.deltaTime);
	}

	public void MoveRun () {
		if (!isRunning) {
			isRunning = true;
			_animationsMaze.Move_Run ();
			_audioFootsteps.AudioFootsteps ();
		}
	}

	public void MoveStop () {
		isRunning = false;
		_animationsMaze.Move_Stop ();
		_audioFootsteps.AudioFootstepsStop ();
	}

	/// <summary>
	/// Only from the ground. When the run clip is playing, animationsMaze starts the footsteps
	/// again on landing, so they stop for the jump.
	/// </summary>
	public void MoveJump () {
		if (character.isGrounded) {
			verticalSpeed = jumpSpeed;
			if (_animationsMaze.anim2.IsPlaying ("run")) {
				_audioFootsteps.AudioFootstepsStop ();
			}
			_animationsMaze.Move_Jump ();
		}
	}

	/// <summary>
	/// Turns the player's yaw toward the enemy over 0.2 s (scaled time). Started by the enemy's
	/// script, or by SendMessage on this object.
	/// </summary>
	public IEnumerator LookAtEnemyMaze (Transform enemy) {
		if (!enemy) {
			yield break;
		}
		Vector3 direction = enemy.position - transform.position;
		float startYaw = transform.eulerAngles.y;
		float targetYaw = (float)(System.Math.Atan2 (direction.x, direction.z) * 180 / System.Math.PI);
		float t = 0;
		while (t < 1) {
			t = Mathf.Min (t + Time.deltaTime * 5, 1);
			transform.rotation = Quaternion.Euler (0, Mathf.LerpAngle (startYaw, targetYaw, t), 0);
			yield return null;
		}
	}
}
