using UnityEngine;
using UnityEngine.UI;

public class sound : MonoBehaviour {
    private AudioSource music;
	// Use this for initialization
	void Start () {
        music = GetComponent<AudioSource>();
        // 1 mutes music, 0 plays at half volume; other values leave the clip's own volume.
        if (PlayerPrefs.GetInt("muteM") == 1)
        {
            music.volume = 0;
        }
        else if (PlayerPrefs.GetInt("muteM") == 0)
        {
            music.volume = 0.5f;
        }
    }	
	// Update is called once per frame
	void Update () {
		
	}
}
