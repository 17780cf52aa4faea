/*
 * Runs a boss cutscene once a Player-tagged collider enters: it shows the camera path and boss,
 * plays a roar at the trigger, hides the on-screen GUI, halts movement and clears both pointer
 * presses. SwitchOffCutscene undoes these steps and destroys the trigger, so the sequence plays
 * once per load.
 */
using UnityEngine;

public class trigger_BossCutscene : MonoBehaviour {

	public GameObject cutsceneCamPath;
	public GameObject bossObj;
	public GameObject onscrGUI;
	public GameObject bossSpeech;
	public AudioClip monsterRoar;

	public CameraRelativeControl _CRCboss;

	public GUIscript2 _GUIscript2Boss;

	public PointerListener PointerL1;
	public PointerListener PointerL2;

    private int lvlID;

    void Start () {
        // Cached once at start; only build index 5 runs the terrain-quality calls on entry and
        // exit.
        lvlID = Application.loadedLevel;
    }

	void OnTriggerEnter(Collider collision)  {
		
		if(collision.gameObject.tag == "Player")  {

			cutsceneCamPath.SetActive(true);

            AudioSource.PlayClipAtPoint(monsterRoar, transform.position);

			bossObj.SetActive(true);
			
			onscrGUI.SetActive(false);
			
			_CRCboss.MoveStop();

			PointerL1.StopUnexpectedPressed();
			PointerL2.StopUnexpectedPressed();

            if (lvlID == 5)
            {
                _GUIscript2Boss.Change_BasemapQuality_BossCutscene();
            }
		}
	}

	public void SwitchOffCutscene ()  {      
		if(lvlID == 5){
			_GUIscript2Boss.Check_Terrain_Settings_Again();
		}
		cutsceneCamPath.SetActive(false);
		bossObj.SetActive(false);
		onscrGUI.SetActive(true);
		Destroy(gameObject);
	}

	public void ShowBossTalkLVL4 ()  {

		bossSpeech.SetActive(true);

		// Freezes scaled time until UnpauseBoss sets the scale back to 1.
		Time.timeScale = 0.0f; 

	}

	public void UnpauseBoss ()  {
		
		Time.timeScale = 1.0f; 
		
	}
}
