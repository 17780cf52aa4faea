/*
 * Types out a Text component's starting string letter by letter with a random typing sound, but
 * only when the PlayerPrefs key "Tutorial_Done" is absent. Until typing ends, helicopter and
 * soundcontroller are hidden and cameraPlayera is shown. Afterwards they are swapped back, the
 * typer's listener is disabled, and the screen fades out and is deactivated.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
 
public class TextTyper : MonoBehaviour
{
    public AudioClip typeSound1;                                  
    public AudioClip typeSound2;
    public AudioSource audioSource;
    public AudioListener audiolistenerTyper;

    public float letterPause = 0.2f;                                
	
    public float lowPitchRange = 0.9f;              
    public float highPitchRange = 1.1f;                			 
 
    string message;
    Text textComp;

	public CanvasGroup fadeCanvasGroupWriter;

	public GameObject helicopter;
	public GameObject soundcontroller;
	public GameObject cameraPlayera;

	public GameObject typingScreen;

    void Start ()
    {
		if(!PlayerPrefs.HasKey("Tutorial_Done"))
		{
			//INVISIBLE UNTIL THE TYPING IS OVER
			helicopter.SetActive(false);
			soundcontroller.SetActive(false);
			cameraPlayera.SetActive(true);

	        audioSource = GetComponent<AudioSource>();
	        textComp = GetComponent<Text>();
	        message = textComp.text;
	        textComp.text = string.Empty;

	        StartCoroutine(TypeText());
        }
    }

    IEnumerator TypeText ()
    {
        // Each letter waits one frame plus letterPause, so a 50-letter message at 0.2 s takes at
        // least 10 s.
        foreach (char letter in message.ToCharArray())
        {
            textComp.text += letter;
            
            RandomizeSfx(typeSound1, typeSound2);
            
            yield return 0;
            yield return new WaitForSeconds(letterPause);
        }
		
		//TYPING IS OVER
        helicopter.SetActive (true);
        soundcontroller.SetActive (true);
        cameraPlayera.SetActive(false);
        audiolistenerTyper.enabled = false;

        StartCoroutine(Writer_AlphaFadeOut(0.4f));
    }

    public void RandomizeSfx(params AudioClip[] clips)
    {
        // The int Range excludes its upper bound, so the index covers every clip; pitch is drawn
        // between the two range fields.
        int randomIndex = UnityEngine.Random.Range(0, clips.Length);
        float randomPitch = UnityEngine.Random.Range(lowPitchRange, highPitchRange);

        audioSource.pitch = randomPitch;
        audioSource.clip = clips[randomIndex];
        audioSource.Play();
    }

	//ALPHA FADE OUT
	public IEnumerator Writer_AlphaFadeOut(float speed) {
		// Alpha falls by speed per second; at 0.4 from 1 that takes 2.5 s before typingScreen is
		// hidden.
		while(fadeCanvasGroupWriter.alpha > 0.0f){
			fadeCanvasGroupWriter.alpha -= speed * Time.deltaTime;
			yield return null;
		}
		typingScreen.SetActive(false);

	}
}
