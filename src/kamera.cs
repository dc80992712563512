/*
 * Follows the active car with a camera offset, eases the background after the main camera, and
 * handles pause, restart and exit. finish assigns player and tekerler in its Start, and Update
 * depends on that. Restart and exit both save the record and add the run's coins to the stored
 * total before loading a scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class kamera : MonoBehaviour {

	public Transform player;
	Vector3 velocity = Vector3.zero;
	public float x = 4;
	public float y = 1;
	public int coin;
	public GameObject bg;
	public GameObject panel;

	public WheelJoint2D tekerler;
	JointMotor2D teker;
	public motor car;
	public finish asdf;


	void Start () {
		car = asdf.cars [PlayerPrefs.GetInt ("c")].GetComponent<motor> ();
	}

	/// <summary>
	/// The background keeps its z and smooths toward the camera's x and y over about 0.1 s.
	/// </summary>
	void FixedUpdate(){
		Vector3 target = bg.transform.position;
			target.x = Camera.main.transform.position.x;
			target.y = Camera.main.transform.position.y;
			bg.transform.position = Vector3.SmoothDamp (bg.transform.position, target, ref velocity, 0.1f);
	}

	void Update () {
		transform.position = new Vector3 (player.position.x+x, player.position.y+y);
		teker= tekerler.motor;
		// Offset x first steps by 0.05 per frame from the wheel motor speed, then is clamped to
		// 4..7. When teker1 is below -700, x grows by speed/1000 per second, so -1000 adds 1 per
		// second; otherwise it shrinks by 3 per second down to 4.
		if (teker.motorSpeed > 600 && x>1) {
			x -= 0.05f;
		} else if(teker.motorSpeed < 100 && x<4) {
			x += 0.05f;
		}

		if (car.teker1.motorSpeed < -700) {
			x = Mathf.Clamp (x - car.teker1.motorSpeed / 1000 * Time.deltaTime, 4, 7);
		} else {
			x = Mathf.Clamp (x - 3 * Time.deltaTime, 4, 7);
		}
	}
	public void pause(){
		panel.SetActive (true);
		// A timescale of 0 freezes physics and time-scaled motion until resume or a scene load
		// sets it back to 1.
		Time.timeScale = 0;
	}
	public void resume(){
		panel.SetActive (false);
		Time.timeScale = 1;
	}
	public void restart(){
		if (PlayerPrefs.GetInt ("rekord") < asdf.rekord) {
			if (SceneManager.GetActiveScene ().name == "1") {
				PlayerPrefs.SetInt ("rekord", asdf.rekord);
				PlayerPrefs.Save ();
			}
		}
		if (PlayerPrefs.GetInt ("rekord2") < asdf.rekord) {
			if (SceneManager.GetActiveScene().name == "2") {
				PlayerPrefs.SetInt ("rekord2", asdf.rekord);
				PlayerPrefs.Save ();
			}
		}

		Time.timeScale = 1;
		coin = PlayerPrefs.GetInt ("coin");
		PlayerPrefs.SetInt ("coin",car.coin+coin);
		PlayerPrefs.Save ();
		SceneManager.LoadScene (Application.loadedLevel);
	}
	public void exit(){

		if (PlayerPrefs.GetInt ("rekord") < asdf.rekord) {
			if (SceneManager.GetActiveScene ().name == "1") {
				PlayerPrefs.SetInt ("rekord", asdf.rekord);
				PlayerPrefs.Save ();
			}
		}
		if (PlayerPrefs.GetInt ("rekord2") < asdf.rekord) {
			if (SceneManager.GetActiveScene().name == "2") {
				PlayerPrefs.SetInt ("rekord2", asdf.rekord);
				PlayerPrefs.Save ();
			}
		}

		Time.timeScale = 1;
		coin = PlayerPrefs.GetInt ("coin");
		PlayerPrefs.SetInt ("coin",car.coin+coin);
		PlayerPrefs.Save ();
		SceneManager.LoadScene (0);
		
	}
}
