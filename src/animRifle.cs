/*
 * Restarts the MachineGin_shoot Animator state at normalized time zero on every call.
 */
using UnityEngine;

public class animRifle : MonoBehaviour 
{
	public Animator anim3;
	public AnimationClip rifle_shoot;
	
	// Use this for initialization
	void Start () 
	{
		anim3 = GetComponent<Animator>();
	}
	
	public void RifleAnimation()
	{
		anim3.Play("MachineGin_shoot", -1, 0f);
	}
}
