/*
 * In Start, reads the Text component's content and clears it, then types it back one character at
 * a time. When typing ends, it fades the CanvasGroup out and destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class textTyperLocations : MonoBehaviour {
	public AudioClip typeSound1;
	public AudioClip typeSound2;
	public AudioSource audioSource;
	public AudioListener audiolistenerTyper;
	private string message;
	private Text textComp;
	public float letterPause = 0.01f;
	public float lowPitchRange = .9f;             
	public float highPitchRange = 1.1f;            
	public CanvasGroup fadeCanvasGroupWriter;
	public GameObject helicopter;
	public GameObject soundcontroller;
	public GameObject cameraPlayera;
	public GameObject typingScreen;
	// Use this for initialization
	void Start () 
	{
		textComp = GetComponent<Text>();
		message = textComp.text;
		textComp.text = string.Empty;
		StartCoroutine(TypeText());
	}

	IEnumerator TypeText()
	{
		foreach (char letter in message.ToCharArray())
		{
			textComp.text += letter;
			// Each letter waits one frame and then letterPause seconds, so frame rate also limits
			// typing speed.
			yield return 0;
			yield return new WaitForSeconds (letterPause);
		}
		StartCoroutine(Writer_AlphaFadeOut(0.4f));		
	}
	public void RandomizeSfx (params AudioClip[] clips)
	{
		// The int overload of Random.Range excludes the maximum, so every clip index can be
		// picked; with an empty array the index is 0 and the access below throws.
		int randomIndex = Random.Range(0, clips.Length);
		float randomPitch = Random.Range(lowPitchRange, highPitchRange);
		audioSource.clip = clips[randomIndex];
		audioSource.pitch = randomPitch;
		audioSource.Play();
	}
	public IEnumerator Writer_AlphaFadeOut (float speed){
		while (fadeCanvasGroupWriter.alpha > 0.0f){
		// Alpha drops by speed per second; at 0.4 a fade from full alpha takes about 2.5 s.
		fadeCanvasGroupWriter.alpha -= speed * Time.deltaTime;
		yield return null;
		}
		Destroy(this.gameObject);
	}
}
