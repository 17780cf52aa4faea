/*
 * Plays the hit-ground clip every time a collider tagged tank enters; nothing limits it to once.
 */
using UnityEngine;
public class tankHitGround : MonoBehaviour {
	bool isGrounded;
	public AudioClip hitGround;

	public AudioSource asourceHit;

	void OnTriggerEnter(Collider collision){
		if (collision.gameObject.tag == "tank"){
			asourceHit.PlayOneShot(hitGround);
		}
	}


}
