/*
 * When an object tagged Player enters this trigger, the trigger's own GameObject name picks which
 * achievement message goes to the GPautentication component. A PlayerPrefs key is then written, so
 * each achievement is sent only while its key is absent.
 */
using UnityEngine;

public class achievementsTrigger : MonoBehaviour 
{
	public GPautentication _GPautentication_ach;

	void OnTriggerEnter(Collider collision)
	{
		if(collision.gameObject.tag == "Player")
		{
			// Only HasKey gates repeats; the stored string value is never read back.
			if(gameObject.name == "achievementTrig_love" && !PlayerPrefs.HasKey("Ach_Love_Dyna"))
			{
				_GPautentication_ach.SendMessage("Achievement_Love_Dynamites");
				PlayerPrefs.SetString("Ach_Love_Dyna", "ald");
			}
			
			if(gameObject.name == "achievementTrig_mechanic" && !PlayerPrefs.HasKey("Ach_Mechanic"))
			{
				_GPautentication_ach.SendMessage("Achievement_Mechanic");
				PlayerPrefs.SetString("Ach_Mechanic", "am");
			}
			
			if(gameObject.name == "achievementTrig_mines" && !PlayerPrefs.HasKey("Ach_Mines"))
			{
				_GPautentication_ach.SendMessage("Achievement_Mines");
				PlayerPrefs.SetString("Ach_Mines", "ami");
			}
			
			if(gameObject.name == "achievementTrig_gotTime" && !PlayerPrefs.HasKey("Ach_GotTime"))
			{
				_GPautentication_ach.SendMessage("Achievement_GotTime");
				PlayerPrefs.SetString("Ach_GotTime", "ago");
			}
			
			if(gameObject.name == "achievementTrig_secret2" && !PlayerPrefs.HasKey("Ach_Secret2"))
			{
				_GPautentication_ach.SendMessage("Achievement_Secret2");
				PlayerPrefs.SetString("Ach_Secret2", "as2");
			}
		}
	}
}
