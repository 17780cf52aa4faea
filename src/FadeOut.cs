using UnityEngine;
using UnityEngine.UI;

public class FadeOut : MonoBehaviour 
{

	public float fadeTime=2;
	public float startAlpha=1;

	public float endAlpha;

	private Image sr;

	//Tmr controlls how long has passed since we started fading
	private float tmrFading = -1;

	//When this scrip starts, we'll store our sprite so we can edit it
	private void Start()
	{
		tmrFading=0;
		sr=GetComponent<Image>();
	}



	//our update, where we alter with the rate of Time.DeltaTime
	private void Update ()
	{
		// Dividing by fadeTime makes tmrFading a 0..1 progress. Lerp clamps it, so after fadeTime
		// seconds alpha stays at endAlpha.
		tmrFading+= Time.deltaTime/fadeTime;
		//Lerp the alpha over the point of FadeTime
		float alpha = Mathf.Lerp (startAlpha , endAlpha, tmrFading);
		//Set our alpha
		sr.color = new Color(sr.color.r,sr.color.g,sr.color.b,alpha);

	}

}
