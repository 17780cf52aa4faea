/*
 * Shows the second tutorial graphics and stops movement only after TouchedTurnArrowsBefore has set
 * the flag and Tutorial_Done is saved, then deactivates itself.
 */
using UnityEngine;

public class tutorial_trigger2 : MonoBehaviour {

	public GameObject tutorial_graphics2;
	public GameObject tutorial_graphics_stop2;
	public CameraRelativeControl _CRC42;

	public bool touchedTurnArrowsButton;

	public void TouchedTurnArrows () 
	{
		if(touchedTurnArrowsButton && PlayerPrefs.HasKey ("Tutorial_Done"))
		{
			tutorial_graphics2.SetActive(true);
			tutorial_graphics_stop2.SetActive(true);
			_CRC42.MoveStop(); 
			
			gameObject.SetActive(false);
		}
	}

	public void TouchedTurnArrowsBefore ()
	{
		touchedTurnArrowsButton = true;
	}
}
