/*
 * At start, plays the vault door clip and makes its collider a trigger.
 */
using UnityEngine;

public class animDoorVault : MonoBehaviour
{
	public Animation vaultDoor;
	public BoxCollider boxCollDoor;
	
	void Start ()
	{
		vaultDoor.Play("Take 001", PlayMode.StopAll);
		boxCollDoor.isTrigger = true;
	}
}
