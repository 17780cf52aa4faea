/*
 * On Player entry, marks level zero in PlayerPrefs, asks the GUI script to load level 2, updates
 * end-of-level achievements and stops footstep audio, each through SendMessage.
 */
using UnityEngine;

public class trigger_firstLevel : MonoBehaviour {

    public GUIscript2 _GUIscript2_nlvl;

    public GPautentication _GPautentication0;
    public audioFootsteps _audioFootsteps3;

	void OnTriggerEnter(Collider collision) {
		
		if(collision.gameObject.tag == "Player") {
            PlayerPrefs.SetString("0HScoreStringLevel0", "hscorel0");

            _GUIscript2_nlvl.SendMessage("LoadALevel", 2);

            _GPautentication0.SendMessage("UpdateLevelAchievementsEndLevel");
            _audioFootsteps3.SendMessage("AudioFootstepsStop");
        }
	}
}
