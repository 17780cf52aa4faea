/*
 * Sets up the level at load from saved PlayerPrefs flags. When Tutorial_Done exists, the tutorial
 * is skipped: its triggers, arrows, first infographic, helicopter, cutscene camera and typing
 * screen are disabled, while the normal arrows, timer, gold, radar, health bar and player objects
 * are enabled. Three further keys each hide one later one-shot element, the gold movie trigger,
 * the hidden-gold congratulations and the enemy zoom camera.
 */
using UnityEngine;

public class tutorial_switcher : MonoBehaviour 
{
	public GameObject OnScreenGUI2;
	public GameObject tutorial_gold_campath;
	public GameObject button_arrows_tutorial;
	public GameObject button_arrows_good;
	public GameObject first_infographic;
	public GameObject trigger_tutorial;
	public GameObject trigger_tutorial2;
	public GameObject trigger_gold_movie;
	public GameObject trigger_tutorial_ATTACK;
	public GameObject trigger_tutorial_ATTACK2;
	public GameObject GUI_timer;
	public GameObject GUI_gold;
	public GameObject GUI_healthbar;
	public GameObject GUI_Radar;
	public GameObject tutorial_AH;
	public GameObject tutorial_player;
	public GameObject tutorial_playercamera;
	public GameObject tutorial_player_blob;
	public GameObject trigger_congrats_info;
	public GameObject enemy_zoom_cam;
	public GameObject heliCutSceneCam;
	public GameObject typingScreen;




	void Start () 
	{
		if(PlayerPrefs.HasKey ("Tutorial_Done"))
        {
            if(!PlayerPrefs.HasKey("adRem"))
            {
                // The interstitial is loaded with false here, while the helicopter handover's
                // first-run path passes true.
                AdmobAd.Instance().LoadInterstitialAd(false);
            }

            typingScreen.SetActive(false);

			OnScreenGUI2.SetActive(true);
			tutorial_gold_campath.SetActive(false);
			button_arrows_tutorial.SetActive(false);
			button_arrows_good.SetActive(true);
			first_infographic.SetActive(false);
			trigger_tutorial.SetActive(false);
			trigger_tutorial2.SetActive(false);
			trigger_tutorial_ATTACK.SetActive(false);
			trigger_tutorial_ATTACK2.SetActive(false);

			GUI_timer.SetActive(true);
			GUI_gold.SetActive(true);
			GUI_Radar.SetActive(true);
			GUI_healthbar.SetActive(true);
			tutorial_player_blob.SetActive(true);
			tutorial_AH.SetActive(false);
			tutorial_player.SetActive(true);
			tutorial_playercamera.SetActive(true);

			heliCutSceneCam.SetActive(false);
		}
		
		// These checks run whether or not the tutorial was completed.
		if(PlayerPrefs.HasKey("Gold_Movie"))
		{
			trigger_gold_movie.SetActive(false);

		}

		if(PlayerPrefs.HasKey("Congrats_HiddenGold"))
		{
			trigger_congrats_info.SetActive(false);
		}

		if(PlayerPrefs.HasKey("Enemy_Zoom"))
		{
			enemy_zoom_cam.SetActive(false);
		}
	}
}
