/*
 * Runs a level's distance record and finish screen. Start enables the car picked by stored index
 * "c" and points the kamera at it. It also seeds this scene's record key, "rekord" for scene "1"
 * or "rekord2" for scene "2". Each frame the car's x position becomes metres. Once the car's
 * finish object is active, the controls are disabled and the result shown; a click saves record
 * and coins and returns to scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class finish : MonoBehaviour {
	public motor player;
	public Text txt;
	public GameObject[] cars;
	kamera cam;
	int coin;
	int say;
	int metr;
	/// <summary>
	/// Highest metre count this run; it only grows, and kamera reads it when saving on restart or
	/// exit.
	/// </summary>
	public int rekord;
	public Text rekordtxt;
	public Text metrtxt;
	public GameObject[] kubok;


	void Start () {

		if (!PlayerPrefs.HasKey ("rekord") && SceneManager.GetActiveScene ().name == "1") {
			PlayerPrefs.SetInt ("rekord", 0);
			PlayerPrefs.Save ();
		} else if(!PlayerPrefs.HasKey ("rekord2")) {
			if (SceneManager.GetActiveScene ().name == "2") {
				PlayerPrefs.SetInt ("rekord2", 0);
				PlayerPrefs.Save ();
			}
		} 

			if (SceneManager.GetActiveScene ().name == "1") {
				rekordtxt.text = PlayerPrefs.GetInt ("rekord").ToString ()+" m";
			} else if(SceneManager.GetActiveScene().name == "2"){
				rekordtxt.text = PlayerPrefs.GetInt ("rekord2").ToString ()+" m";
			} 

		Advertisement.Initialize ("YOUR_GAME_ID");
		cam = GetComponent<kamera> ();
		player = cars [PlayerPrefs.GetInt ("c")].GetComponent<motor> ();
		cars [PlayerPrefs.GetInt ("c")].SetActive (true);
		cam.player = cars [PlayerPrefs.GetInt ("c")].transform;
		cam.tekerler = cars[PlayerPrefs.GetInt("c")].GetComponent<WheelJoint2D> ();
	}


	void Update () {
		// Distance is x divided by 1.35, truncated: x 27 gives 20 m. The text updates only on a
		// new maximum.
		metr = (int)(cars [PlayerPrefs.GetInt("c")].transform.position.x / 1.35f);
		if (rekord < metr) {
			rekord = metr;
			metrtxt.text = "Passed " + metr.ToString () + " m";
		}
		
		if (player.finish.activeSelf) {
			for (int i = 0; i < player.control.Length; i++) {
				player.control [i].clicked = false;
				player.control [i].gameObject.SetActive (false);
			}
			// Checked against the stored best before it is saved, so Best Score and both kubok
			// objects appear only when this run beats it.
			if (PlayerPrefs.GetInt ("rekord") < rekord && SceneManager.GetActiveScene ().name == "1") {
				txt.text = "Collected $" + player.coin.ToString () + "\n Passed " + rekord.ToString () + " m\nBest Score";
				kubok [0].SetActive (true);
				kubok [1].SetActive (true);
			} else if (PlayerPrefs.GetInt ("rekord2") < rekord && SceneManager.GetActiveScene ().name == "2") {
				txt.text = "Collected $" + player.coin.ToString () + "\n Passed " + rekord.ToString () + " m\nBest Score";
				kubok [0].SetActive (true);
				kubok [1].SetActive (true);
			} else {
				txt.text = "Collected $" + player.coin.ToString () + "\n Passed " + rekord.ToString () + " m";
			}

			if (Input.GetMouseButtonDown (0)) {


				if (PlayerPrefs.GetInt ("rekord") < rekord) {
					if (SceneManager.GetActiveScene ().name == "1") {
						PlayerPrefs.SetInt ("rekord", rekord);
					}
				}
				if (PlayerPrefs.GetInt ("rekord2") < rekord) {
					if (SceneManager.GetActiveScene().name == "2") {
						PlayerPrefs.SetInt ("rekord2", rekord);
					}
				}




				// Time was stopped at the finish; it runs again before the menu loads.
				Time.timeScale = 1;
				coin = PlayerPrefs.GetInt ("coin");
				PlayerPrefs.SetInt ("coin", player.coin + coin);

				// Finish counter: each click adds one, and on reaching 2 it resets to 0 and shows
				// an ad, so every second finish plays one.
				say = PlayerPrefs.GetInt ("say");
				say++;
				PlayerPrefs.SetInt ("say", say);

				PlayerPrefs.Save ();

				if (PlayerPrefs.GetInt ("say") >= 2) {
					PlayerPrefs.SetInt ("say", 0);
					Advertisement.Show ();
				}


				SceneManager.LoadScene (0);
			}
		}
	}


}
