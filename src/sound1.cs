/*
 * Sets this AudioSource's volume from muteS: 1 mutes, 0 gives full volume, and any other value
 * leaves it unchanged.
 */
using UnityEngine;

public class sound1 : MonoBehaviour {
    private AudioSource sound;

	// Use this for initialization
	void Start () {
        sound = GetComponent<AudioSource>();
        if(PlayerPrefs.GetInt("muteS") == 1)
        {
            sound.volume = 0;
        }else if(PlayerPrefs.GetInt("muteS") == 0)
        {
            sound.volume = 1f;
        }
	}
}
