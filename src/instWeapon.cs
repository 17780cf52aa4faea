/*
 * Shows exactly one of five weapon objects at scene start and mirrors that choice in five static
 * flags. The choice comes from which PlayerPrefs selection key exists. Keys are checked in a fixed
 * order, so if several are saved the earliest one in the chain wins. In scene 0 the matching
 * GUIscript2 button method is also called. With no key saved, the gun is chosen and its key is
 * written, so later loads take the first branch.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
public class instWeapon : MonoBehaviour {
	public GUIscript2 _GUIscript2_;
	private int levelIDweapon;
	public GameObject weapon_gun;
	public GameObject weapon_rifle;
	public GameObject weapon_shotgun;
	public GameObject weapon_minigun;
	public GameObject weapon_howitzer;
	/// <summary>
	/// Static, so these values are shared by every instance and survive scene loads; Start
	/// overwrites all five each time it runs.
	/// </summary>
	public static bool weapon_gun_active;
	public static bool weapon_rifle_active;
	public static bool weapon_shotgun_active;
	public static bool weapon_minigun_active;
	public static bool weapon_howitzer_active;
	void Start () {
		// Application.loadedLevel is the build index of the current scene; only index 0 leads to
		// the GUI button calls below.
		levelIDweapon = Application.loadedLevel;
		// Each branch sets all five objects and all five flags, so no flag left over from an
		// earlier scene stays true alongside the new one.
		if (PlayerPrefs.HasKey("Weapon_Gun_Play")){
			weapon_gun.SetActive(true);
			weapon_rifle.SetActive(false);
			weapon_shotgun.SetActive(false);
			weapon_minigun.SetActive(false);
			weapon_howitzer.SetActive(false);
			weapon_gun_active = true;
			weapon_rifle_active = false;
			weapon_shotgun_active = false;
			weapon_minigun_active = false;
			weapon_howitzer_active = false;
			if (levelIDweapon == 0){
				_GUIscript2_.Weapon_Gun_Button();
			}
		}else if (PlayerPrefs.HasKey("Weapon_Rifle_Play")){
			weapon_rifle.SetActive(true);
			weapon_gun.SetActive(false);
			weapon_shotgun.SetActive(false);
			weapon_minigun.SetActive(false);
			weapon_howitzer.SetActive(false);
			weapon_gun_active = false;
			weapon_rifle_active = true;
			weapon_shotgun_active = false;
			weapon_minigun_active = false;
			weapon_howitzer_active = false;
			if (levelIDweapon == 0){
				_GUIscript2_.Weapon_Rifle_Button();
			}
		}else if (PlayerPrefs.HasKey("Weapon_Shotgun_Play")){
			weapon_shotgun.SetActive(true);
			weapon_gun.SetActive(false);
			weapon_rifle.SetActive(false);
			weapon_minigun.SetActive(false);
			weapon_howitzer.SetActive(false);
			weapon_gun_active = false;
			weapon_rifle_active = false;
			weapon_shotgun_active = true;
			weapon_minigun_active = false;
			weapon_howitzer_active = false;
			if (levelIDweapon == 0){
				_GUIscript2_.Weapon_Shotgun_Button();
			}
		}else if (PlayerPrefs.HasKey("Weapon_Minigun_Play")){
			weapon_minigun.SetActive(true);
			weapon_gun.SetActive(false);
			weapon_rifle.SetActive(false);
			weapon_shotgun.SetActive(false);
			weapon_howitzer.SetActive(false);
			weapon_gun_active = false;
			weapon_rifle_active = false;
			weapon_shotgun_active = false;
			weapon_minigun_active = true;
			weapon_howitzer_active = false;
			if (levelIDweapon == 0){
				_GUIscript2_.Weapon_Minigun_Button();
			}
		}else if (PlayerPrefs.HasKey("Weapon_Howitzer_Play")){
			weapon_minigun.SetActive(false);
			weapon_gun.SetActive(false);
			weapon_rifle.SetActive(false);
			weapon_shotgun.SetActive(false);
			weapon_howitzer.SetActive(true);
			weapon_gun_active = false;
			weapon_rifle_active = false;
			weapon_shotgun_active = false;
			weapon_minigun_active = false;
			weapon_howitzer_active = true;
			if (levelIDweapon == 0){
				_GUIscript2_.Weapon_Howitzer_Button();
			}
		}else{
			// Only the key's presence matters to the checks above; the stored string is never read
			// here.
			PlayerPrefs.SetString("Weapon_Gun_Play","wegp");
			weapon_gun.SetActive(true);
			weapon_rifle.SetActive(false);
			weapon_shotgun.SetActive(false);
			weapon_minigun.SetActive(false);
			weapon_howitzer.SetActive(false);
			weapon_gun_active = true;
			weapon_rifle_active = false;
			weapon_shotgun_active = false;
			weapon_minigun_active = false;
			weapon_howitzer_active = false;
		}
	}
}
