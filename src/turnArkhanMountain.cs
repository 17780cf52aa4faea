/*
 * On Player entry, shows the mountain object, plays the siren twice two seconds apart, and
 * destroys the trigger 3.2 seconds after a further 3-second wait.
 */
using UnityEngine;
using System.Collections;

public class turnArkhanMountain : MonoBehaviour {

	public GameObject arkhanCamera;
	public GameObject playerCamera;
	public GameObject arkhanMountain;
	public CameraRelativeControl _CRC5;
	public GameObject OnScreenGUIarkhan;
	private AudioSource audioSourceSiren;
	public AudioClip Siren;

	public PointerListener PointerL1;
	public PointerListener PointerL2;

	void Start () {
		
		// Needs an AudioSource on this object, since both siren calls play through it.
		audioSourceSiren = GetComponent<AudioSource>();

	}
	
	IEnumerator OnTriggerEnter(Collider collision)  {

		if(collision.gameObject.tag == "Player") {

			arkhanMountain.SetActive(true);

			audioSourceSiren.PlayOneShot(Siren);

			yield return new WaitForSeconds(2.0f);
			
			audioSourceSiren.PlayOneShot(Siren);
			
			yield return new WaitForSeconds(3.0f);
			
			Destroy(gameObject, 3.2f);
		}
	}
}
