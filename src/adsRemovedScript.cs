/*
 * Destroys both ad objects at start when the adRem preference exists.
 */
using UnityEngine;

public class adsRemovedScript : MonoBehaviour
{
	public GameObject admobAgent;
	public GameObject admobListener;

	void Start ()
	{
		if(PlayerPrefs.HasKey("adRem"))
		{
			Destroy(admobAgent);
			Destroy(admobListener);
		}
	}
}
