/*
 * Plays three interface clips as overlapping one-shots on this object's AudioSource; the source is
 * fetched in Start, so the methods work only after Start has run.
 */
using UnityEngine;
public class menuSounds : MonoBehaviour {
	AudioSource audioSourceMenu;
	public AudioClip button_tick;
	public AudioClip button_purchased;
	public AudioClip button_plop;
	// Use this for initialization
	void Start () {
		audioSourceMenu = GetComponent<AudioSource>();
	}
	public void Audio_Button_Tick(){
		audioSourceMenu.PlayOneShot(button_tick);
	}
	public void Audio_Purchased(){
		audioSourceMenu.PlayOneShot(button_purchased);
	}
	public void Audio_Plop(){
		audioSourceMenu.PlayOneShot(button_plop);
	}
}
