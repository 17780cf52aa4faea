/*
 * ShotgunAnimation crossfades the shot clip over 0.2 seconds, stopping any other clip.
 */
using UnityEngine;

public class animShotgun : MonoBehaviour 
{
	public Animation animSh;
	
	// Use this for initialization
	void Start () 
	{
		animSh = GetComponent<Animation>();
	}
	
	public void ShotgunAnimation()
	{
		animSh.CrossFade("shot", 0.2f, PlayMode.StopAll);
	}
}
