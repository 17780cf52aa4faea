/*
 * Stores the names of collected scene objects in PlayerPrefsX and removes those objects when the
 * scene loads again. Awake loads the saved names. Start then destroys each object found by its
 * name. Collecting scripts add a name to namesOfDestroyedObjects and call UpdateArray to save the
 * whole list.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class destroyGoldbars : MonoBehaviour {

	int iG;
	
	string[] destroyedObjectsArray;
	string[] GetdestroyedObjectsArray;
	public List<string> namesOfDestroyedObjects = new List<string>();

	void Awake () {
		GetdestroyedObjectsArray = PlayerPrefsX.GetStringArray ("Destroyed_Goldbars");
		namesOfDestroyedObjects = GetdestroyedObjectsArray.ToList ();
	}

	void Start () {
		if (namesOfDestroyedObjects.Count > 0) {
			for (iG = 0; iG < namesOfDestroyedObjects.Count; iG++) {
				// Objects are matched by name alone, so two objects with the same name cannot be
				// told apart.
				Destroy (GameObject.Find (namesOfDestroyedObjects [iG]));
			}
		}
	}

	public void UpdateArray () {
		// The full list is written each time, replacing the saved array.
		destroyedObjectsArray = namesOfDestroyedObjects.ToArray ();

		PlayerPrefsX.SetStringArray ("Destroyed_Goldbars", destroyedObjectsArray);
	}
}
