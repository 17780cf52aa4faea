/*
 * A Player-tagged collider entering plays this object's clip once and then removes the trigger;
 * the object's name decides where the sound plays and how long the object lives.
 */
using UnityEngine;
public class playAudioAtPoint : MonoBehaviour {
	public AudioClip clip; 
	public AudioSource aSource;
	// Use this for initialization
	void Start () {
		aSource = GetComponent<AudioSource>();
	}
	
	void OnTriggerEnter(Collider collide){
        if(collide.gameObject.tag == "Player"){
                if (this.gameObject.name == "playAudioBird"){
 					// PlayClipAtPoint plays from a temporary object of its own, so the trigger can
 					// be destroyed at once; these two names use fixed world positions.
 					AudioSource.PlayClipAtPoint(clip,new Vector3(167.47f,25f,178.57f));
                	Destroy(this.gameObject);
                }else if (this.gameObject.name == "playAudioHorrorGate"){
 					AudioSource.PlayClipAtPoint(clip,new Vector3(181.75f,1f,237.56f));
                	Destroy(this.gameObject);
                }else if (this.gameObject.name == "Audio Source_TURNaround"){
                	// These two play on this object's own AudioSource, so destruction waits 1.6 s
                	// or 4 s to let the clip sound.
                	aSource.PlayOneShot(clip);
					Destroy(this.gameObject,1.6f);
                }else if (this.gameObject.name == "Audio Source_dynamiteDistance"){
                	aSource.PlayOneShot(clip);
					Destroy(this.gameObject,4f);
                }else{
                	AudioSource.PlayClipAtPoint(clip,this.transform.position);
                	Destroy(this.gameObject);
                }	
            }
    }
}
