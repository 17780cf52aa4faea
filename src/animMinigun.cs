/*
 * Caches the legacy Animation; shot and reload crossfades stop every other clip, so they interrupt
 * each other.
 */
using UnityEngine;

public class animMinigun : MonoBehaviour 
{
	public Animation animMi;
	
	// Use this for initialization
	void Start () 
	{
		animMi = GetComponent<Animation>();
	}
	
	public void MinigunAnimation()
	{
		animMi.CrossFade("shot", 0.2f, PlayMode.StopAll);
	}
	
	public void MinigunReloadAnimation()
	{
		animMi.CrossFade("reload", 0.2f, PlayMode.StopAll);
	}
	
	public void MinigunAnimationStop()
	{
		animMi.Stop();
	}
}
