/*
 * Each frame, hides qaz while click[0] is pressed and tormoz while click[1] is pressed, and shows
 * each again on release.
 */
using UnityEngine;

public class pedal : MonoBehaviour {
    public onclick[] click;
    public GameObject qaz, tormoz;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (click[0].clicked == true)
        {
            qaz.SetActive(false);
        }
        else if (click[0].clicked == false)
        {
            qaz.SetActive(true);
        }
        if (click[1].clicked == true)
        {
            tormoz.SetActive(false);
        }
        else if (click[1].clicked == false)
        {
            tormoz.SetActive(true);
        }
    }
}
