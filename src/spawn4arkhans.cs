/*
 * When a Player-tagged collider enters, activates four assigned enemy objects and destroys this
 * trigger so it fires only once.
 */
using UnityEngine;
public class spawn4arkhans : MonoBehaviour {
	public GameObject enemyToSpawn1;
	public GameObject enemyToSpawn2;
	public GameObject enemyToSpawn3;
	public GameObject enemyToSpawn4;

	void OnTriggerEnter(Collider collision){
		if (collision.gameObject.tag == "Player"){
			enemyToSpawn1.SetActive(true);
			enemyToSpawn2.SetActive(true);
			enemyToSpawn3.SetActive(true);
			enemyToSpawn4.SetActive(true);
			Destroy(this.gameObject);
		}
	}
}
