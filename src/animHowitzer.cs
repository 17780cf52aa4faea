/*
 * Each HowitzerAnimation call replays rpg_shoot from time zero, even mid-animation.
 */
using UnityEngine;

public class animHowitzer : MonoBehaviour 
{
	public Animator animHo;
	
	// Use this for initialization
	void Start () 
	{
		animHo = GetComponent<Animator>();
	}
	
	public void HowitzerAnimation()
	{
		animHo.Play("rpg_shoot", -1, 0f);
	}
}
