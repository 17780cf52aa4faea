/*
 * Counts time from the first Player entry into the start trigger; that entry also plays StartSound
 * and disables the box collider, so timing starts only once.
 */
using UnityEngine;
using UnityEngine.UI;
public class timer : MonoBehaviour {
	public string textTime;
	public Text DisplayTimer;
	private float startTime;
	public musicSwitcher _musicSwitcherStart;
	public BoxCollider boxCollStart;
	bool timerStart;
	public float guiTime = 0;
	public int guiTimeGP = 0;
	
	int hours = 0;
	int minutes = 0;
	int seconds = 0;
	// Use this for initialization
	void Start () {
	
		textTime = string.Format("{0:0}:{1:00}:{2:00}",hours, minutes, seconds);
	}
	
	// Update is called once per frame
	void Update () {
		DisplayTimer.text = textTime;
		if (timerStart == false){
			// Until the trigger fires, startTime follows the clock, so elapsed time starts at 0 on
			// entry.
			startTime = Time.time;	
		}else{
			guiTime = Time.time - startTime;
		  	guiTimeGP = Mathf.FloorToInt(guiTime * 1000);
			textTime = string.Format("{0:0}:{1:00}:{2:00}",hours, minutes, seconds);
			// Casts to int before dividing. At 3725.4 s this gives 1 hour, 62 % 60 = 2 minutes and
			// 5 seconds, shown as 1:02:05, with guiTimeGP at 3725400.
			hours = (int)guiTime/3600;
			minutes = (int)guiTime/60%60;
			seconds = (int)guiTime%60;
		}
	}
	public void OnTriggerEnter(Collider collision){
		if (collision.gameObject.tag == "Player") {
			_musicSwitcherStart.SendMessage ("StartSound");
			timerStart = true;
			boxCollStart.enabled = false;
		}
	}
}
