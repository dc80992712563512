/*
 * Shows, previews and sells sprite colours for one of nine slots, each saved in PlayerPrefs under
 * "color1" to "color9" as an index into the sprite array. Start and refresh display the stored
 * colour. select_color previews another colour and remembers it. buy_color spends 500 stored coins
 * to make that preview the stored colour.
 */
using UnityEngine;

public class colormenu : MonoBehaviour {
	/// <summary>
	/// Sprites indexed by stored colour value; every stored or passed index must lie within its
	/// length.
	/// </summary>
	public Sprite[] color;
	/// <summary>
	/// Index last previewed by select_color; it stays 0 until then, so buying first saves index 0.
	/// </summary>
	int colour;
	/// <summary>
	/// Scratch copy of the coin balance used during a purchase.
	/// </summary>
	int pul;
	/// <summary>
	/// Shown only while the preview differs from the stored colour; a purchase hides it again.
	/// </summary>
	public GameObject obj;
	public AudioSource ses;
	/// <summary>
	/// Slot 1 to 9 choosing this instance's "colorN" key; other values match no branch and leave
	/// the sprite unchanged.
	/// </summary>
	public int num;



	/// <summary>
	/// A missing key reads as 0, so a slot never bought shows color[0].
	/// </summary>
	void Start () {
		if (num == 1) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color1")];
		} else if (num == 2) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color2")];
		} else if (num == 3) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color3")];
		}  else if (num == 4) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color4")];
		}  else if (num == 5) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color5")];
		}  else if (num == 6) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color6")];
		} else if (num == 7) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color7")];
		} else if (num == 8) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color8")];
		}  else if (num == 9) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color9")];
		} 
		obj.SetActive (false);
	}
	

	void Update () {
	
	}
	/// <summary>
	/// Previews sprite reng and records it for buy_color. Example: with num 3 and "color3" stored
	/// as 2, reng 2 hides obj while reng 5 shows it.
	/// </summary>
	public void select_color(int reng){

		if (num == 1) {
			if (PlayerPrefs.GetInt ("color1") == reng) {
				obj.SetActive (false);
			} else {
				obj.SetActive (true);
			}
		}

		if (num == 2) {
			if (PlayerPrefs.GetInt ("color2") == reng) {
				obj.SetActive (false);
			} else {
				obj.SetActive (true);
			}
		}

		if (num == 3) {
			if (PlayerPrefs.GetInt ("color3") == reng) {
				obj.SetActive (false);
			} else {
				obj.SetActive (true);
			}
		}

		if (num == 4) {
			if (PlayerPrefs.GetInt ("color4") == reng) {
				obj.SetActive (false);
			} else {
				obj.SetActive (true);
			}
		}

		if (num == 5) {
			if (PlayerPrefs.GetInt ("color5") == reng) {
				obj.SetActive (false);
			} else {
				obj.SetActive (true);
			}
		}

		if (num == 6) {
			if (PlayerPrefs.GetInt ("color6") == reng) {
				obj.SetActive (false);
			} else {
				obj.SetActive (true);
			}
		}

		if (num == 7) {
			if (PlayerPrefs.GetInt ("color7") == reng) {
				obj.SetActive (false);
			} else {
				obj.SetActive (true);
			}
		}

		if (num == 8) {
			if (PlayerPrefs.GetInt ("color8") == reng) {
				obj.SetActive (false);
			} else {
				obj.SetActive (true);
			}
		}

		if (num == 9) {
			if (PlayerPrefs.GetInt ("color9") == reng) {
				obj.SetActive (false);
			} else {
				obj.SetActive (true);
			}
		}

		gameObject.GetComponent<SpriteRenderer> ().sprite = color [reng];
		colour = reng;
	}

	/// <summary>
	/// With 650 coins stored the balance becomes 150 and the previewed colour is saved. With 499
	/// nothing happens, not even the sound. Save flushes coin and colour together.
	/// </summary>
	public void buy_color(){

		pul = PlayerPrefs.GetInt ("coin");


		if (pul >= 500) {
			ses.Play ();
			obj.SetActive (false);
			pul -= 500;
			PlayerPrefs.SetInt ("coin", pul);

			if (num == 1) {
				PlayerPrefs.SetInt ("color1", colour);
			} else if (num == 2) {
				PlayerPrefs.SetInt ("color2", colour);
			} else if(num == 3){
				PlayerPrefs.SetInt ("color3", colour);
			}  else if(num == 4){
				PlayerPrefs.SetInt ("color4", colour);
			} else if(num == 5){
				PlayerPrefs.SetInt ("color5", colour);
			} else if(num == 6){
				PlayerPrefs.SetInt ("color6", colour);
			} else if(num == 7){
				PlayerPrefs.SetInt ("color7", colour);
			} else if(num == 8){
				PlayerPrefs.SetInt ("color8", colour);
			}  else if(num == 9){
				PlayerPrefs.SetInt ("color9", colour);
			} 

			PlayerPrefs.Save ();

		}
	}

	/// <summary>
	/// Reverts the sprite to the stored colour, dropping any unbought preview.
	/// </summary>
	public void refresh(){
		if (num == 1) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color1")];
		} else if (num == 2) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color2")];
		} else if (num == 3) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color3")];
		} else if (num == 4) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color4")];
		} else if (num == 5) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color5")];
		} else if (num == 6) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color6")];
		} else if (num == 7) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color7")];
		} else if (num == 8) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color8")];
		} else if (num == 9) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = color [PlayerPrefs.GetInt ("color9")];
		} 
	}

}
