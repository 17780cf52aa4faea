/*
 * Plays a one-shot kill on a touched object named "enemy_1shot": each new touch whose raycast,
 * over all layers, hits it shows the muzzle flash and impact and sends FallAnimation to this
 * GameObject, then blocks shots while shootDelay counts down.
 */
using UnityEngine;

public class ShootEnemyOneShot : MonoBehaviour
{
	RaycastHit hit;

	int countTaps = 0;

	public GameObject fireMuzzle;
	public GameObject bulletImpact;
	
	bool shootDelayBool = false;
	public float shootDelay = 0.5f;
	float shootDelaySet;
	
	void Start()
	{
		shootDelaySet = shootDelay;
	}
	
	void Update()
	{
		//TOUCHING THE GAMEOBJECT
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				Ray ray = Camera.main.ScreenPointToRay(new Vector3(touch.position.x, touch.position.y,0f));
				if (Physics.Raycast(ray, out hit, Mathf.Infinity))
				{
					//IF TOUCHING ENEMY 1SHOT
					if (hit.collider.gameObject.name == "enemy_1shot" && shootDelayBool == false) {
						countTaps += 1;
						Shoot ();
						ShootDelay();
						
						Debug.Log ("strzelam 1s");
					}
				}
			}
		}
		
		if(countTaps == 1 && shootDelayBool == false)
		{
			fireMuzzle.SetActive(false);
		}
		
		if(shootDelayBool == true)
		{
			// Counts down by frame time; once below zero the flash is hidden, shots are allowed
			// again, and the countdown is refilled from the value saved in Start.
			shootDelay -= Time.deltaTime;
			if(shootDelay < 0)
			{
				fireMuzzle.SetActive(false);
				shootDelayBool = false;
				shootDelay = shootDelaySet;
			}
		}
	}
	
	void Shoot()
	{
		fireMuzzle.SetActive (true);
		bulletImpact.SetActive (true);
		FallAnim();
	}
	
	void ShootDelay()
	{
		shootDelayBool = true;
	}
	
	void FallAnim()
	{
		SendMessage ("FallAnimation");
	}
}
