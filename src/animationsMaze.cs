/*
 * Plays the player character's legacy clips for idle, run, jump, hits and knockdown, and keeps the
 * damage total hitMazeNumber. Enemies reach the hit methods by SendMessage or BroadcastMessage;
 * each adds damage only while the total is below 6, forwards it to the GUI Healthbar message and
 * blends in hit_maze. Jump coroutines hold the jump clip until the CharacterController is grounded
 * again.
 */
using UnityEngine;
using System.Collections;

public class animationsMaze : MonoBehaviour
{
	public Animation anim2;
	public AnimationClip run;
	public AnimationClip idle;
	public AnimationClip jump;
	
	string LevelName;
	public float hitMazeNumber;
	
	bool isOffGround;
	
	public GameObject GUIscript;
	public CameraRelativeControl CRC;
	public musicSwitcher _musicSwitcher3;
	public audioFootsteps _audioFootsteps;
	public GameObject bulletImpactMaze;
	public CameraFilterPack_FX_EarthQuake _CamF_earthquake;
	
	void Start ()
	{
		anim2 = GetComponent<Animation>();
		anim2.Play("idle", PlayMode.StopAll);
	}
	
	public void Move_Stop()
	{
		anim2.CrossFade("idle", 0.2f, PlayMode.StopAll);
	}

	public void Move_Run()
	{
		anim2.CrossFade("run", 0.2f, PlayMode.StopAll);
	}
	
	public void Move_Jump()
	{
		if(anim2.IsPlaying("run"))
		{
			StartCoroutine(Move_Run_AfterJump());
		}
		
		else if(anim2.IsPlaying("idle"))
		{
			StartCoroutine(Move_Idle_AfterJump());
		}
	}
	
	public IEnumerator Move_Run_AfterJump()
	{
		// The short wait keeps isGrounded from being tested in the same frame the jump starts.
		yield return new WaitForSeconds(0.01f);
		while(!CRC.character.isGrounded)
		{
			anim2.CrossFade("jump_maze", 0.2f, PlayMode.StopAll);
			yield return null;
		}
		_audioFootsteps.AudioFootsteps();
		anim2.CrossFade("run", 0.2f, PlayMode.StopAll);
	}
	
	public IEnumerator Move_Idle_AfterJump()
	{
		yield return new WaitForSeconds(0.01f);
		while(!CRC.character.isGrounded)
		{
			anim2.CrossFade("jump_maze", 0.2f, PlayMode.StopAll);
			yield return null;
		}
		
		if(anim2.IsPlaying("run"))
		{
			anim2.CrossFade("run", 0.2f, PlayMode.StopAll);
		}
		else
		{
			anim2.CrossFade("idle", 0.2f, PlayMode.StopAll);
		}
	}
	
	void Maze_Hit()
	{
		// The guard tests the total before adding, so it can pass 6: at 5.5 a boss or landmine hit
		// gives 7.5.
		if(hitMazeNumber < 6)
		{
			hitMazeNumber = hitMazeNumber + 0.5f;
			GUIscript.SendMessage("Healthbar", hitMazeNumber);
			bulletImpactMaze.SetActive(true);
			// Blending to weight 3 over 0.2 s mixes the hit clip in without stopping run or idle.
			anim2.Blend("hit_maze", 3f, 0.2f);
			_musicSwitcher3.AudioHitScream_Maze();
		}
	}
	
	public void Maze_Hit_Boss()
	{
		if(hitMazeNumber < 6)
		{
			hitMazeNumber = hitMazeNumber + 2f;
			GUIscript.SendMessage("Healthbar", hitMazeNumber);
			bulletImpactMaze.SetActive(true);
			anim2.Blend("hit_maze", 3f, 0.2f);
			_musicSwitcher3.AudioHitScream_Maze();
			_musicSwitcher3.AudioHowitzerBoom();
		}
	}
	
	void Maze_Hit_Melee()
	{
		if(hitMazeNumber < 6)
		{
			hitMazeNumber = hitMazeNumber + 0.5f;
			GUIscript.SendMessage("Healthbar", hitMazeNumber);
			anim2.Blend("hit_maze", 3f, 0.2f);
			_musicSwitcher3.AudioHitScream_Maze();
		}
	}
	
	void Maze_Hit_Landmine()
	{
		if(hitMazeNumber < 6)
		{
			hitMazeNumber = hitMazeNumber + 2f;
			GUIscript.SendMessage("Healthbar", hitMazeNumber);
			anim2.Blend("hit_maze", 3f, 0.2f);
			_musicSwitcher3.AudioHitScream_Maze();
		}
	}
	
	/// <summary>
	/// Resets damage to zero and plays the knockdown backwards so the character stands up.
	/// </summary>
	void Maze_Continue_After_Death()
	{
		hitMazeNumber = 0;
		Maze_Hit_Ground_Reverse();
	}
	
	void Maze_Hit_Ground()
	{
		CRC.MoveStop();
		_musicSwitcher3.AudioHitScream_Maze();
		anim2["hit_ground_maze"].speed = 1;
		anim2.CrossFade("hit_ground_maze", 0.2f, PlayMode.StopAll);
	}
	
	void Maze_Hit_Ground_Reverse()
	{
		// Speed -1 with time at the clip's length plays hit_ground_maze from its end back to its
		// start.
		anim2["hit_ground_maze"].speed = -1;
		anim2["hit_ground_maze"].time = anim2["hit_ground_maze"].length;
		anim2.Blend("hit_ground_maze", 3f, 0.2f);
	}
}
