/*
 * At start, queues the aiming idle clip to follow any clip already running.
 */
using UnityEngine;

public class animEnemyMenu : MonoBehaviour 
{
	Animation animEnemyMenu2;
	
	// Use this for initialization
	void Start () 
	{
		animEnemyMenu2 = GetComponent<Animation>();
		
		animEnemyMenu2.CrossFadeQueued("idleStandAiming", 0.3f, QueueMode.CompleteOthers);
	}
}
