/*
 * Activates one enemy when the Player enters, then destroys this trigger.
 */
using UnityEngine;
public class spawnEnemy : MonoBehaviour {
	public GameObject enemyToSpawn;

	void OnTriggerEnter(Collider collision){
		if (collision.gameObject.tag == "Player"){
			enemyToSpawn.SetActive(true);
			Destroy(this.gameObject);
		}
	}
}
