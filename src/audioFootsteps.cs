/*
 * Plays a footsteps clip on this object's AudioSource as a loop and stops it on request.
 */
using UnityEngine;

public class audioFootsteps : MonoBehaviour {
	
	private AudioSource audioSourceWalk;
	public AudioClip footsteps;
	
	void Start () {
		audioSourceWalk = GetComponent<AudioSource>();
	}
	
	public static audioFootsteps Instance;
	
	public void AudioFootsteps () {
		// The clip is reassigned on each call, so the loop always uses the current footsteps clip.
		audioSourceWalk.clip = footsteps;
		audioSourceWalk.loop = true;
		audioSourceWalk.Play (); 
	}
	
	public void AudioFootstepsStop () {
		audioSourceWalk.clip = footsteps;
		audioSourceWalk.Stop (); 
	}
}
