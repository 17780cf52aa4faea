/*
 * Runs a character along the terrain to one target, then on to a second target, swapping props at
 * each arrival. Run_Arthur starts the first leg. Each frame, Update then advances ArthurPos toward
 * the active target. The first leg ends at the trigger tagged "arthur", which starts the second
 * leg. The trigger tagged "arthurtruck" hides the character and stops both legs. HoldBeforeAnimOff
 * is a separate pose routine: it places the character at a fixed spot and freezes its animation
 * with the thighs set by hand.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class arthurRun : MonoBehaviour {
	
	public Transform ArthurTarget;
	public Transform ArthurTargetTruck;
	
	public GameObject ArthurDynamitesLvl5;
	public GameObject ArthurDynamitesHandLvl5;
	public GameObject ArthurRifleHandLvl5;
	public GameObject ArthurObjectLvl5;
	
	public Transform ArthurPos;
	public Transform ArthurL_Thigh;
	public Transform ArthurR_Thigh;
	
	public float speedTowardsTarget;
	private float stepTowards;
	
	private Animation animArthur;
	
	public AudioClip runSoundArthur;
	private AudioSource audioSourceArt;
	
	public bool startRunArthur;
	public bool startRunArthurTruck;
	
	void Start () {
		animArthur = GetComponent<Animation>();
		audioSourceArt = GetComponent<AudioSource>();
	}
	
	void Update () {
		// Only one leg is normally active, because each trigger clears the flag it replaces. If
		// both flags were set, this block and the next would both move the character in the same
		// frame.
		if (startRunArthur) {
			this.transform.LookAt(ArthurTarget);
			// The step is frame-rate independent. For example, a speed of 5 with a 0.02 s frame
			// gives a step of 0.1 units. MoveTowards stops exactly at the target and never
			// overshoots it.
			stepTowards = speedTowardsTarget * Time.deltaTime;
			ArthurPos.position = Vector3.MoveTowards(ArthurPos.position, ArthurTarget.position, stepTowards);
			
			Vector3 newArtPos = ArthurPos.position;
			// Snaps the height to the active terrain after the horizontal move, so the character
			// follows the ground instead of the target's height. This needs an active Terrain in
			// the scene.
			newArtPos.y = Terrain.activeTerrain.SampleHeight(ArthurPos.position);  
			ArthurPos.position = newArtPos;
		}
		
		if (startRunArthurTruck) {
			this.transform.LookAt(ArthurTargetTruck);
			stepTowards = speedTowardsTarget * Time.deltaTime;
			ArthurPos.position = Vector3.MoveTowards(ArthurPos.position, ArthurTargetTruck.position, stepTowards);
			
			Vector3 newArtPos = ArthurPos.position;
			newArtPos.y = Terrain.activeTerrain.SampleHeight(ArthurPos.position);  
			ArthurPos.position = newArtPos;
		}
	}
	
	void Run_Arthur () {
		animArthur.CrossFade("standRunNoAim", 0.3f, PlayMode.StopAll);
		startRunArthur = true;
	}
	
	void Run_Sound_Arthur () {
		audioSourceArt.PlayOneShot (runSoundArthur);
	}
	
	void OnTriggerEnter (Collider collision) {
		// Reaching the first target leaves the dynamite prop behind and shows the rifle in hand,
		// then switches movement to the truck target.
		if (collision.gameObject.tag == "arthur") {
			ArthurDynamitesLvl5.SetActive(true);
			ArthurDynamitesHandLvl5.SetActive(false);
			ArthurRifleHandLvl5.SetActive(true);
			startRunArthur = false;
			startRunArthurTruck = true;
		}
		
		if (collision.gameObject.tag == "arthurtruck") {
			ArthurObjectLvl5.SetActive(false);
			ArthurRifleHandLvl5.SetActive(false);
			startRunArthur = false;
			startRunArthurTruck = false;
		}
	}
	
	IEnumerator HoldBeforeAnimOff () {
		// Fixed world position and heading, applied before the animation is switched off.
		ArthurPos.position = new Vector3 (193.977f, -0.1f, 458.575f);
		ArthurPos.rotation = Quaternion.Euler (0f, 284.3564f, 0f);
		
		yield return new WaitForSeconds(0.1f);
		
		// The animation is disabled after a 0.1 s wait, and the thighs are posed by hand
		// afterwards. The animation would otherwise overwrite these local rotations.
		animArthur.enabled = false;
		
		ArthurL_Thigh.localRotation = Quaternion.Euler (0.01985168f, 177.5615f, 280f);
		ArthurR_Thigh.localRotation = Quaternion.Euler (359.9803f, 182.4387f, 280f);
	}
}
