using UnityEngine;
/// <summary>
/// Purchase_10_gold has no body; calling it has no effect.
/// </summary>
public class shopScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	public void Purchase_10_gold () {
		
	}
}
