/*
 * Stores music and sound mute choices in PlayerPrefs as 0 or 1 under "muteM" and "muteS" and
 * restores them at start. The music flag sets the AudioSource volume to 0 or 0.5. The sound flag
 * here only swaps which button object is visible. Each button handler writes its flag as soon as
 * it changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class audio : MonoBehaviour {
	AudioSource music;
	public GameObject muteMusic;
	public GameObject UnMuteMusic;

	public GameObject muteS;
	public GameObject unmuteS;
	void Start () {
		
		music = GetComponent<AudioSource> ();
		// Missing keys are seeded with 0, so a first run starts unmuted.
		if (!PlayerPrefs.HasKey ("muteS")) {
			PlayerPrefs.SetInt ("muteS", 0);
		}
		if (!PlayerPrefs.HasKey ("muteM")) {
			PlayerPrefs.SetInt ("muteM", 0);
		}
		if (PlayerPrefs.GetInt ("muteM") == 1) {
			music.volume = 0f;
			UnMuteMusic.SetActive (true);
		} else if (PlayerPrefs.GetInt ("muteM") == 0) {
			music.volume = 0.5f;
			UnMuteMusic.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("muteS") == 1) {
			unmuteS.SetActive (true);
		} else if (PlayerPrefs.GetInt ("muteS") == 0) {
			unmuteS.SetActive (false);
		}


	}
	

	void Update () {
		
	}
	public void mute(){
		music.volume = 0f;
		muteMusic.SetActive (false);
		UnMuteMusic.SetActive (true);
		PlayerPrefs.SetInt ("muteM", 1);
	}
	public void unMute(){
		music.volume = 0.5f;
		muteMusic.SetActive (true);
		UnMuteMusic.SetActive (false);
		PlayerPrefs.SetInt ("muteM", 0);
	}

	public void mutes(){
		
		muteS.SetActive (false);
		unmuteS.SetActive (true);
		PlayerPrefs.SetInt ("muteS", 1);
	}
	public void unMutes(){
		muteS.SetActive (true);
		unmuteS.SetActive (false);
		PlayerPrefs.SetInt ("muteS", 0);
	}

}
