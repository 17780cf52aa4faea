using UnityEngine;

public class alarmLight : MonoBehaviour 
{
	public Light spotAlarm;
	
	public float valueAlarm;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// PingPong makes intensity climb from 0 to 6 and back; valueAlarm sets the speed, e.g. 3
		// gives one full rise in 2 seconds.
		spotAlarm.GetComponent<Light>().intensity = Mathf.PingPong(Time.time * valueAlarm, 6);
	}
}
