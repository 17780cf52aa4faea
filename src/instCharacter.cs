/*
 * Picks the player character for the level from PlayerPrefs keys and sets the movement speed to
 * match. It activates the chosen model and destroys the other five. The keys are checked in a
 * fixed order, and the first key found wins.
 */
using UnityEngine;

public class instCharacter : MonoBehaviour {

	public CameraRelativeControl speedScript;
	
	public GameObject maze_character;
	public GameObject maze_character_moro;
	public GameObject maze_character_doogie;
	public GameObject maze_character_devil;
	public GameObject maze_character_african;
	public GameObject maze_character_mazecraft;
	public float character_speed;
	/// <summary>
	/// Static, so the value is shared by every instance and stays across scene loads. It is written
	/// only in Start here.
	/// </summary>
	private static bool isDevil = false;

	void Start () {
		// Order of the checks: Maze, Soldier, Doogie, Devil, Mazecraft, African. If, for example,
		// the Soldier and Devil keys both exist, Soldier is chosen.
		if (PlayerPrefs.HasKey ("Instantiate_Maze")) {
            isDevil = false;
			
			// Speeds by branch: Maze 4.5, Soldier 4.5, Doogie 6, Devil 6, Mazecraft 5.5 and
			// African 5.
			character_speed = 4.5f;
			speedScript.speed = character_speed;
			
			maze_character.SetActive (true);
			
			Destroy (maze_character_moro);
			Destroy (maze_character_doogie);
			Destroy (maze_character_devil);
			Destroy (maze_character_mazecraft);
			Destroy (maze_character_african);
		} else if (PlayerPrefs.HasKey ("Instantiate_Soldier")) {
            isDevil = false;
			
			character_speed = 4.5f;
			speedScript.speed = character_speed;
			
			maze_character_moro.SetActive (true);
			
			Destroy (maze_character);
			Destroy (maze_character_doogie);
			Destroy (maze_character_devil);
			Destroy (maze_character_mazecraft);
			Destroy (maze_character_african);
		} else if (PlayerPrefs.HasKey ("Instantiate_Doogie")) {
            isDevil = false;
			
			character_speed = 6f; 
			speedScript.speed = character_speed;
			
			maze_character_doogie.SetActive (true);
			
			Destroy (maze_character);
			Destroy (maze_character_moro);
			Destroy (maze_character_devil);
			Destroy (maze_character_mazecraft);
			Destroy (maze_character_african);
		} else if (PlayerPrefs.HasKey ("Instantiate_Devil")) {
            // This is the only branch that sets the static flag to true. Every other matched
            // branch resets it to false.
            isDevil = true;
			
			character_speed = 6f; 
			speedScript.speed = character_speed;
			
			maze_character_devil.SetActive (true);
			
			Destroy (maze_character);
			Destroy (maze_character_moro);
			Destroy (maze_character_doogie);
			Destroy (maze_character_mazecraft);
			Destroy (maze_character_african);
		} else if (PlayerPrefs.HasKey ("Instantiate_Mazecraft")) {
            isDevil = false;
			
			character_speed = 5.5f; 
			speedScript.speed = character_speed;
			
			maze_character_mazecraft.SetActive (true);
			
			Destroy (maze_character);
			Destroy (maze_character_moro);
			Destroy (maze_character_doogie);
			Destroy (maze_character_devil);
			Destroy (maze_character_african);
		} else if (PlayerPrefs.HasKey ("Instantiate_African")) {
            isDevil = false;
			
            character_speed = 5f;
            speedScript.speed = character_speed;
			
			maze_character_african.SetActive (true);
			
			Destroy (maze_character);
			Destroy (maze_character_moro);
			Destroy (maze_character_doogie);
			Destroy (maze_character_devil);
			Destroy (maze_character_mazecraft);
		} else {
			// When no key exists, only the local speed field is set. The control script's speed,
			// the static flag and all six models are left unchanged.
			character_speed = 4.5f;
		}
	}
}
