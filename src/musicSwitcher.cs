/*
 * Central sound player for other scripts. Each public method plays one assigned clip as a one-shot
 * on this object's AudioSource. Other scripts reach these methods by reference or by method name
 * through SendMessage. The source is fetched in Start, so calls must come after that. Awake also
 * collects the scene's AudioSources for StopAllAudio.
 */
using UnityEngine;
public class musicSwitcher : MonoBehaviour {
	AudioSource audioSource;
	public AudioClip menuMusic;
	public AudioClip finish;
	public AudioClip start;
	public AudioClip explosion;
	public AudioClip gemsound;
	public AudioClip dynamitecollect;
	public AudioClip chaching;
	public AudioClip sirensound;
	public AudioClip Audio_Gun_Shot;
public AudioClip Audio_Rifle_Shot;
public AudioClip Audio_Shotgun_Shot;
public AudioClip Audio_Minigun_Shot;
public AudioClip Audio_Howitzer_Start;
public AudioClip Audio_Howitzer_Boom;
public AudioClip Audio_Shotgun_Shot_Tulsgorn;
public AudioClip Audio_Melee_Tulsgorn;
public AudioClip Audio_Shot_PirateBoss;
public AudioClip Audio_Shot_Pirate;
public AudioClip Audio_HitScream_Maze;
public AudioClip Audio_HitScream_Enemy;
public AudioClip Audio_HitScream_EnemyTulsgorn;
public AudioClip Audio_HitScream_EnemyPirate;
public AudioClip Audio_HitScream_EnemyPirateBoss;
	/// <summary>
	/// Filled once in Awake and never refreshed.
	/// </summary>
	AudioSource[] allAudioSources;
	int LevelIndex;
	public CameraRelativeControl CameraRelativeControlScript;
	bool successStop = true;
	bool startStop = true;
	bool jumpStop = true;
	void Awake()
	{
		// FindObjectsOfType sees only active objects present when Awake runs; sources created or
		// activated later are not in this array.
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
	}
	// Use this for initialization
	void Start () {
		audioSource = GetComponent<AudioSource>();
        LevelIndex = Application.loadedLevel;
		
		
	}
	void StopAllAudio()
	{
		foreach(AudioSource audioS in allAudioSources) {
			audioS.Stop();
		}
	}
	/// <summary>
	/// These method names are called through SendMessage elsewhere, for example StartSound from
	/// timer and AudioHowitzerBoom from obsticleBossProjectile. Renaming one breaks those calls
	/// with no compile error.
	/// </summary>
	public void StartSound() {
		
		audioSource.PlayOneShot(start);
	}

	public void GemSound() {
		
		
		audioSource.PlayOneShot(gemsound);
	}

	public void DynamiteSound() {
		
		
		audioSource.PlayOneShot(dynamitecollect);
	}

	public void FinishSound() {
		
		
		audioSource.PlayOneShot(finish);
	}
	public void SirenSound() {
		
		
		
		audioSource.PlayOneShot(sirensound);
	}
	public void Gold_Found(){
		
		
		
		audioSource.PlayOneShot(chaching);
	}

	public void AudioGunShot () {
			// Stop cuts whatever this source is still playing, one-shots included. A gun shot
			// therefore replaces earlier sounds instead of layering over them the way the other
			// methods do.
			audioSource.Stop();
			audioSource.PlayOneShot(Audio_Gun_Shot);
	}

	public void AudioRifleShot () {
		audioSource.PlayOneShot(Audio_Rifle_Shot);
	}

	public void AudioShotgunShot () {
		audioSource.PlayOneShot(Audio_Shotgun_Shot);
	}

	public void AudioMinigunShot () {
		audioSource.PlayOneShot(Audio_Minigun_Shot);
	}

	public void AudioHowitzerStart () {
		audioSource.PlayOneShot(Audio_Howitzer_Start);
	}

	public void AudioHowitzerBoom () {
		audioSource.PlayOneShot(Audio_Howitzer_Boom);
	}

	public void AudioShotgunShot_Tulsgorn () {
		audioSource.PlayOneShot(Audio_Shotgun_Shot_Tulsgorn);
	}

	public void AudioMelee_Tulsgorn () {
		audioSource.PlayOneShot(Audio_Melee_Tulsgorn);
	}

	public void AudioShotgunShot_PirateBoss () {
		audioSource.PlayOneShot(Audio_Shot_PirateBoss);
	}

	public void AudioShotgunShot_Pirate () {
		audioSource.PlayOneShot(Audio_Shot_Pirate);
	}

	public void AudioHitScream_Enemy () {
		audioSource.PlayOneShot(Audio_HitScream_Enemy);
	}

	public void AudioHitScream_EnemyTulsgorn () {
		audioSource.PlayOneShot(Audio_HitScream_EnemyTulsgorn);
	}

	public void AudioHitScream_EnemyPirateBoss () {
		audioSource.PlayOneShot(Audio_HitScream_EnemyPirateBoss);
	}

	public void AudioHitScream_EnemyPirate () {
		audioSource.PlayOneShot(Audio_HitScream_EnemyPirate);
	}

	public void AudioHitScream_Maze () {
		audioSource.PlayOneShot(Audio_HitScream_Maze);
	}

}
