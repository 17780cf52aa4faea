using UnityEngine;
public class rotateGuns : MonoBehaviour {
	public GameObject gunObj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins around world up at 25 degrees per second, independent of frame rate.
		gunObj.transform.Rotate(Vector3.up * Time.deltaTime*25,Space.World);
	}
}
