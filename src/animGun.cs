/*
 * Restarts the Gun_shoot state from its first frame on every call.
 */
using UnityEngine;

public class animGun : MonoBehaviour 
{
	public Animator anim4;
	
	// Use this for initialization
	void Start () 
	{
		anim4 = GetComponent<Animator>();
	}
	
	public void GunAnimation()
	{
		anim4.Play("Gun_shoot", -1, 0f);
	}
}
