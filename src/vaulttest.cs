/*
 * Plays the Animator state Take 001 from its start on load and whenever vaultAnim runs.
 */
using UnityEngine;

public class vaulttest : MonoBehaviour {

	public Animator animVault;
	
	void Start(){                                          //fire this function on level start
		
		animVault = GetComponent<Animator>();

		animVault.Play("Take 001", -1, 0f);

	}
	
	void vaultAnim(){

		animVault.Play("Take 001", -1, 0f);

	}
	
}
