using UnityEngine;
using System.Collections.Generic;

public class Radar2D : MonoBehaviour
{

	public Transform Player;
	private Transform myTransform;
	public float RotationSpeed = -180f;

	public Transform RotatingLine;
	float currentAngle;//To know where the line is pointing


	public Transform Bleep;
	public GameObject[] allEnemies;


	public float BleepInListLifeSpan = 0.5f;
	public float MaxRadarRangeInRealWorld = 10f;//ex, the enemy in real world needs to be 10 meters away to show on radar.
	public float MaxRadarRangeOnScreen = 1.45f;//With the scale 0.4 on the panel

	//keep a list of which enemies are being shown
	//To show for a couple of seconds after been removed
	List<Bleep> EnemiesToShow = new List<Bleep>();

	//Debug
	public int nrOfBleeps = -1;


	// Use this for initialization
	void Start ()
	{

		myTransform = transform;
		if (!Player) 
		{
			Player = GameObject.FindGameObjectWithTag("Player").transform;
		}
		if (!RotatingLine) 
		{
			RotatingLine = GameObject.Find("RotatingLine").transform;
		}



	}
	
	// Update is called once per frame
	void Update ()
	{
		UpdateRotatingLine();

		if (Player) 
		{
			UpdateEnemiesOnRadar();
		}
	}

	//Update where the rotating line is
	void UpdateRotatingLine()
	{
		currentAngle += RotationSpeed* Time.deltaTime;
		// C# % keeps the sign, so with a negative speed the angle stays between -360 and 0.
		currentAngle %= 360;
		
		RotatingLine.rotation = Quaternion.Euler(0,0, currentAngle-105);
	}

	void UpdateEnemiesOnRadar()
	{
		//1) Check for new enemies and add:

		allEnemies = GameObject.FindGameObjectsWithTag("tulsgorn");

		//First update all enemies that are in list, and have been added (As in they are already registered and just need LifeSpan updated)


		for(int i = 0 ; i < EnemiesToShow.Count ; i ++)
		{
			EnemiesToShow[i].UpdateTTL(Time.deltaTime);
			if(EnemiesToShow[i].IsTimeToRemove())
			{
				EnemiesToShow.Remove(EnemiesToShow[i]);
				// Remove shifts later entries down one, so step back to avoid skipping the entry
				// that moved into slot i.
				i--;
			}
		}


		//Then check if any new enemies has stepped in range AND line crossing over, then add new
		for(int i = 0 ; i < allEnemies.Length ; i++)
		{
			// An enemy still listed gets no new blip until its entry expires after
			// BleepInListLifeSpan seconds.
			if(!EnemyInList(allEnemies[i]))
			{
				if(LineCrossingOver(allEnemies[i]))
				{
					EnemiesToShow.Add(new Bleep(allEnemies[i], BleepInListLifeSpan) );
					
					Transform NewBleep = Instantiate(Bleep, Vector3.zero, Quaternion.identity) as Transform;
					// false keeps the zero position as local, so localPosition below is relative
					// to the radar.
					NewBleep.transform.SetParent(myTransform, false);
					
					float dist = Vector3.Distance(Player.position, allEnemies[i].transform.position);
					float dx = (allEnemies[i].transform.position.x - Player.position.x) / MaxRadarRangeInRealWorld;
					// Player-local space makes the blip turn with the player. Local x and z become
					// the radar's x and y.
					Vector3 NewRelPos = Player.InverseTransformPoint(allEnemies[i].transform.position);
					float dz = (allEnemies[i].transform.position.z - Player.position.z) / MaxRadarRangeInRealWorld;
					float dy = 0f;
					
					if( dist > MaxRadarRangeInRealWorld)//When Enemies Is Outside Radar Range, RETURN MAX OF MAXRADARRANGEONSCREEN
					{
						NewBleep.localPosition = RecalculateXandYPos(new Vector3(NewRelPos.x, NewRelPos.z, dy));
					}
					else
					{
						// Scaled so that MaxRadarRangeInRealWorld meters reach the radar's edge.
						NewBleep.localPosition = new Vector3(NewRelPos.x, NewRelPos.z, dy) * (MaxRadarRangeOnScreen / MaxRadarRangeInRealWorld);
					}
				}
			}
		}





		//Debug
		nrOfBleeps = EnemiesToShow.Count;
	}



	//Using this function to recalculate position so it does not exit radar
	Vector3 RecalculateXandYPos(Vector3 VectorInput)
	{

		// Keeps the direction but fixes the length, e.g. (3,4,0) with range 1.45 becomes
		// (0.87,1.16,0).
		return VectorInput.normalized * MaxRadarRangeOnScreen;
	}

	bool LineCrossingOver(GameObject EnemyToCheckIfLineIsCrossingOver)
	{
		//Make Dot product between the two vectors

		//All this for finding out if the rotating trail is crossing over object (Dot product should be above 0.95)
		//First normalize player positions to avoid influence over length
		//Find TheVector between enemy and player (normalized), in player-local space as the blip is placed
		Vector3 EnemyToPlayer = Player.InverseTransformPoint(EnemyToCheckIfLineIsCrossingOver.transform.position).normalized;
		//Find CurrentVector of RotatingLine, which changes over time (normalized)
		Vector3 ShapeLineVector = new Vector3(Mathf.Cos((currentAngle/360f) * 6.28318f), 0, Mathf.Sin((currentAngle/360f) * 6.28318f)).normalized;

		//Make dot prodcut between the two
		float dotprod = Vector3.Dot(EnemyToPlayer, ShapeLineVector);

		//Check if dotprod is within range
		if(dotprod>0.95f)
			return true;

		return false;
	}

	bool EnemyInList(GameObject EnemyToCheck)
	{
		for(int i = 0 ; i < EnemiesToShow.Count; i ++)
		{
			if(EnemiesToShow[i].HasSameEnemyToRepresent(EnemyToCheck))
				return true;
		}
		return false;
	}



}
