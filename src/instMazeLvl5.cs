/*
 * On level 5, if both a saved level score and a saved vault position exist, moves the player to a
 * fixed point near the vault. It also starts the boss fight music and hides both end triggers.
 */
using UnityEngine;

public class instMazeLvl5 : MonoBehaviour {

	public Transform mazeToInst;
	
	public GameObject bossFightMus;
	
	public GameObject endTrigger;
	public GameObject endTriggerTex;

    void Start() {
		if(PlayerPrefs.HasKey ("0HScoreStringLevel5") && PlayerPrefs.HasKey ("MazePos_Vault_LVL5")) {
            mazeToInst.position = new Vector3(215.22f, 14.87f, 393.8f);

            bossFightMus.SetActive (true);
			endTrigger.SetActive (false);
			endTriggerTex.SetActive (false);
		}
    }
}
