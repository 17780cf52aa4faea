/*
 * Loops a flamethrower sound from Start. The first Player-tagged entry then pushes nearby
 * rigidbodies, plays the blast, swaps the loop to a fire sound, switches particle objects and
 * shakes the camera for one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
public class tankExplosion : MonoBehaviour {
	public GameObject explosionParticle;
	public GameObject flameParticle;
	public GameObject fireParticle;
	public GameObject tankObj;
	public CameraFilterPack_FX_EarthQuake _Cam_earthquake;
	public AudioClip kaboom;
	public Rigidbody rb;
	/// <summary>
	/// Latch set on the first Player entry, so the explosion runs once even if the trigger is
	/// entered again.
	/// </summary>
	bool startExplo;
	public AudioSource _asource;
	public AudioSource _asourceFire;
	public AudioClip flamethrowerSound;
	public AudioClip fireSound;
	public float radius = 5.0F;
	public float power = 70.0F;
	void Start () {
		_asourceFire.clip = flamethrowerSound;
		_asourceFire.Play();
		// Setting loop after Play still applies to the clip that is already playing.
		_asourceFire.loop = true;
	}
	void ExploRigidbody(){
		Vector3 explosionPos = transform.position;
		// AddExplosionForce weakens with distance from explosionPos; with radius 5 and power 70,
		// bodies at the sphere's edge get little push.
		Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
		foreach (Collider hit in colliders) {
			// Each body in the sphere is pushed once; upward modifier 3.
			Rigidbody hitBody = hit.GetComponent<Rigidbody>();
			if (hitBody != null)
				hitBody.AddExplosionForce(power, explosionPos, radius, 3.0F);
		}
		
	}
	void OnTriggerEnter(Collider collision){
		if (collision.gameObject.tag == "Player"){
			if (!startExplo){
				startExplo = true;
				ExploRigidbody();
				_asource.Play();
				_asourceFire.clip = fireSound;
				_asourceFire.Play();
				_asourceFire.loop = true;
				explosionParticle.SetActive(true);
				flameParticle.SetActive(false);
				fireParticle.SetActive(true);
				StartCoroutine(Camera_Earthquake());
			}
			
		}
	}
	IEnumerator Camera_Earthquake(){
		_Cam_earthquake.enabled = true;
		yield return new WaitForSeconds (1f);
		_Cam_earthquake.enabled = false;
	}
}
