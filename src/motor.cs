/*
 * Drives a player vehicle in a 2D side view. FixedUpdate combines button or key input, ground
 * contact from the yer sensors and body tilt into one motor speed, applies it to both wheel
 * joints, and burns fuel. Speed grows toward negative values: maxSpeed is the lower clamp, and the
 * needle, camera zoom and engine pitch all use -motorSpeed. Start applies saved upgrade levels
 * once, and Update only redraws the text and needles. Coins picked up during the run stay in coin,
 * apart from the saved balance. Running dry or touching a qapi object freezes time and shows
 * finish.
 */
using UnityEngine.UI;
using UnityEngine;

public class motor : MonoBehaviour {
	public float gravity = 10f;
	public WheelJoint2D[] tekerler;
	public JointMotor2D teker1, teker2;
	public GameObject finish;
	public onclick[] control;
	/// <summary>
	/// maxSpeed and maxBackSpeed are the lower and upper speed clamps. ibre is added per second
	/// while gas is held on the ground. derece holds the current tilt in degrees, -180 to 180.
	/// </summary>
	public float maxSpeed, tormoz, derece, maxBackSpeed, ibre, deibre;
	/// <summary>
	/// Upgrade levels are saved under keyname as one string split on this character; a stored
	/// 2919093 splits into 2, 1, 0, 3.
	/// </summary>
	public char del = '9';
	/// <summary>
	/// Coins collected this run, kept apart from the saved coin balance.
	/// </summary>
	public int coin = 0;
	public Text cointxt ;
    /// <summary>
    /// Ground sensors; the car counts as grounded when either one reports yerdemi.
    /// </summary>
    public firlanma[] yer;
    string[] tuning1, tuning2, tuning3, tuning4, tuning5, tuning6, tuning7, tuning8, tuning9;
    public string keyname;
    public float currentFuel, fuelSize, fuelUsage, fuelAdd;
    private AudioSource engine;
    public Image img , imgbenzin;
    public AudioSource ses ;
    public GameObject gasolinebtn;
	// Use this for initialization

    void Awake(){
        
    }
    void Start () {
        // Every tuningN gets the same split of the keyname string, and the switch uses only the
        // array for saved car index c. int.Parse throws if there are fewer than four parts or a
        // part is not a number, which ends Start early.
        tuning1 = PlayerPrefs.GetString(keyname).Split(del);
        tuning2 = PlayerPrefs.GetString(keyname).Split(del);
        tuning3 = PlayerPrefs.GetString(keyname).Split(del);
        tuning4 = PlayerPrefs.GetString(keyname).Split(del);
        tuning5 = PlayerPrefs.GetString(keyname).Split(del);
        tuning6 = PlayerPrefs.GetString(keyname).Split(del);
        tuning7 = PlayerPrefs.GetString(keyname).Split(del);
        tuning8 = PlayerPrefs.GetString(keyname).Split(del);
        tuning9 = PlayerPrefs.GetString(keyname).Split(del);

        // Levels apply as repeated steps. Car 0 with levels 2, 1, 0, 3 lowers maxSpeed by 200,
        // raises tormoz by 100, leaves ibre alone and lowers fuelUsage by 1.5. Indexes outside 0
        // to 8 keep the inspector values.
        switch (PlayerPrefs.GetInt("c"))
        {
            case 0:
                for (int i = 0; i < int.Parse(tuning1[0]); i++) maxSpeed -= 100f;
                for (int i = 0; i < int.Parse(tuning1[1]); i++) tormoz += 100f;
                for (int i = 0; i < int.Parse(tuning1[2]); i++) ibre -= 100f;
                for (int i = 0; i < int.Parse(tuning1[3]); i++) fuelUsage -= 0.5f;
                break;
            case 1:
                for (int i = 0; i < int.Parse(tuning2[0]); i++) maxSpeed -= 110f;
                for (int i = 0; i < int.Parse(tuning2[1]); i++) tormoz += 350f;
                for (int i = 0; i < int.Parse(tuning2[2]); i++) ibre -= 100f;
                for (int i = 0; i < int.Parse(tuning2[3]); i++) fuelUsage -= 0.5f;
                break;
            case 2:
                for (int i = 0; i < int.Parse(tuning3[0]); i++) maxSpeed -= 110f;
                for (int i = 0; i < int.Parse(tuning3[1]); i++) tormoz += 350f;
                for (int i = 0; i < int.Parse(tuning3[2]); i++) ibre -= 100f;
                for (int i = 0; i < int.Parse(tuning3[3]); i++) fuelUsage -= 0.5f;
                break;
            case 3:
                for (int i = 0; i < int.Parse(tuning4[0]); i++) maxSpeed -= 115f;
                for (int i = 0; i < int.Parse(tuning4[1]); i++) tormoz += 350f;
                for (int i = 0; i < int.Parse(tuning4[2]); i++) ibre -= 100f;
                for (int i = 0; i < int.Parse(tuning4[3]); i++) fuelUsage -= 0.5f;
                break;
            case 4:
                for (int i = 0; i < int.Parse(tuning5[0]); i++) maxSpeed -= 110f;
                for (int i = 0; i < int.Parse(tuning5[1]); i++) tormoz += 350f;
                for (int i = 0; i < int.Parse(tuning5[2]); i++) ibre -= 100f;
                for (int i = 0; i < int.Parse(tuning5[3]); i++) fuelUsage -= 0.5f;
                break;
            case 5:
                for (int i = 0; i < int.Parse(tuning6[0]); i++) maxSpeed -= 140f;
                for (int i = 0; i < int.Parse(tuning6[1]); i++) tormoz += 350f;
                for (int i = 0; i < int.Parse(tuning6[2]); i++) ibre -= 100f;
                for (int i = 0; i < int.Parse(tuning6[3]); i++) fuelUsage -= 0.5f;
                break;
            case 6:
                for (int i = 0; i < int.Parse(tuning7[0]); i++) maxSpeed -= 140f;
                for (int i = 0; i < int.Parse(tuning7[1]); i++) tormoz += 350f;
                for (int i = 0; i < int.Parse(tuning7[2]); i++) ibre -= 100f;
                for (int i = 0; i < int.Parse(tuning7[3]); i++) fuelUsage -= 0.5f;
                break;
            case 7:
                for (int i = 0; i < int.Parse(tuning8[0]); i++) maxSpeed -= 120f;
                for (int i = 0; i < int.Parse(tuning8[1]); i++) tormoz += 350f;
                for (int i = 0; i < int.Parse(tuning8[2]); i++) ibre -= 100f;
                for (int i = 0; i < int.Parse(tuning8[3]); i++) fuelUsage -= 0.5f;
                break;
            case 8:
                for (int i = 0; i < int.Parse(tuning9[0]); i++) maxSpeed -= 130f;
                for (int i = 0; i < int.Parse(tuning9[1]); i++) tormoz += 350f;
                for (int i = 0; i < int.Parse(tuning9[2]); i++) ibre -= 100f;
                for (int i = 0; i < int.Parse(tuning9[3]); i++) fuelUsage -= 0.5f;
                break;
        }

        finish.SetActive(false);
		// JointMotor2D is a struct, so this is a copy; FixedUpdate must write it back to the
		// joints.
		teker1 = tekerler [0].motor;
        currentFuel = fuelSize;
        engine = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
        cointxt.text = (coin + PlayerPrefs.GetInt("coin")).ToString(); 
        // Full tank puts the fuel needle at 135 degrees, empty at -150.
        imgbenzin.transform.eulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, (currentFuel / fuelSize) * 285 - 150);
        if (teker1.motorSpeed < 0) {
            // Speed needle; at motorSpeed -900 it reads -100 - 18 = -118 degrees.
            img.transform.eulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, teker1.motorSpeed / 9 - 18);
        } else if (teker1.motorSpeed > 0) {
            // Mirrors the negative case, so +900 also reads -118.
            img.transform.eulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, -teker1.motorSpeed / 9 - 18);
        }
	}

	void FixedUpdate()
	{
		// Ends the run once the tank is empty and speed is above -100, meaning nearly stopped or
		// rolling positive.
		if (currentFuel <= 0 && teker1.motorSpeed > -100f) {
            Time.timeScale = 0;
            finish.SetActive(true);
		}
		// Unity gives 0 to 360; folding to -180 to 180 makes a nose-down tilt of 350 read as -10.
		derece = transform.localEulerAngles.z;
		if (derece >= 180) {
			derece -= 360f;
		}

		// Gas on the ground at zero or negative speed. Tilt shifts both clamps: at derece 20 the
		// bounds become maxSpeed+30 and maxBackSpeed-20.
		if ((control [0].clicked || Input.GetKey(KeyCode.D)) && (yer[0].yerdemi || yer[1].yerdemi) && currentFuel > 0 && teker1.motorSpeed <= 0) {
			teker1.motorSpeed = Mathf.Clamp(teker1.motorSpeed + ibre * Time.deltaTime  , maxSpeed + derece * 1.5f, maxBackSpeed - derece);
            currentFuel -= fuelUsage * Time.deltaTime;
            // Zooms out by -motorSpeed/1500 per second, 1 unit per second at -1500, held between 5
            // and 6.2.
            Camera.main.orthographicSize = Mathf.Clamp(Camera.main.orthographicSize + ((-teker1.motorSpeed / 1500) * Time.deltaTime), 5f, 6.2f);
		} else if ((control [0].clicked || Input.GetKey(KeyCode.D)) && (yer[0].yerdemi || yer[1].yerdemi) && currentFuel > 0 && teker1.motorSpeed > 0) {
			// Gas while speed is positive pushes it down at tormoz*20 per second.
			teker1.motorSpeed = Mathf.Clamp(teker1.motorSpeed - tormoz*20f * Time.deltaTime  , maxSpeed + derece * 1.5f, maxBackSpeed - derece);
            currentFuel -= fuelUsage * Time.deltaTime;
            Camera.main.orthographicSize = Mathf.Clamp(Camera.main.orthographicSize + ((-teker1.motorSpeed / 1500) * Time.deltaTime), 5f, 6.2f);
        }
		else if((control [0].clicked||Input.GetKey(KeyCode.D))&&!yer[0].yerdemi&&!yer[1].yerdemi){
			// In the air, gas spins the body +2 degrees per physics step, not scaled by deltaTime.
			// Fuel burns at half rate and only while above zero.
			transform.eulerAngles = new Vector3 (transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z+2f);
            if (currentFuel > 0)
            {
                currentFuel -= fuelUsage / 2 * Time.deltaTime;
            }
            Camera.main.orthographicSize = Mathf.Clamp(Camera.main.orthographicSize + ((-teker1.motorSpeed / 1500) * Time.deltaTime), 5f, 6.2f);
        }else if(!control[0].clicked && teker1.motorSpeed < 0f && derece < 10f && derece > -10f && (yer[0].yerdemi || yer[1].yerdemi)){
			// With maxSpeed below zero, these two branches pull speed toward zero when nothing is
			// pressed on nearly level ground.
			teker1.motorSpeed = Mathf.Clamp (teker1.motorSpeed - (maxSpeed/5)*Time.deltaTime, maxSpeed + derece * 1.5f, maxBackSpeed - derece);
		}else if(!control[0].clicked && teker1.motorSpeed > 0f && derece < 10f && derece > -10f && (yer[0].yerdemi || yer[1].yerdemi)){
			teker1.motorSpeed = Mathf.Clamp (teker1.motorSpeed+(maxSpeed/5)*Time.deltaTime, maxSpeed + derece * 1.5f, maxBackSpeed - derece);
		}else if(!control[0].clicked && derece>10f && (yer[0].yerdemi || yer[1].yerdemi)){
			// Slope roll without gas: at gravity 10 and derece 30, speed changes by
			// 10*(30/180)*200 ≈ 333 per second.
			teker1.motorSpeed = Mathf.Clamp (teker1.motorSpeed +(gravity * (derece / 180f)*200f )*Time.deltaTime, maxSpeed + derece * 1.5f, maxBackSpeed - derece);
            if(currentFuel>0)
            {
                currentFuel -= fuelUsage / 2 * Time.deltaTime;
            }
        }else if(!control[0].clicked && derece < 0f && (yer[0].yerdemi || yer[1].yerdemi))
        {
			teker1.motorSpeed = Mathf.Clamp (teker1.motorSpeed +(gravity * (derece / 180f)*200f)*Time.deltaTime , maxSpeed + derece * 1.5f, maxBackSpeed - derece);
            if (currentFuel > 0)
            {
                currentFuel -= fuelUsage / 2 * Time.deltaTime;
            }

        }

        // TORMOZ
        if (control [1].clicked || Input.GetKey (KeyCode.A)) {
			// Brake at zero or positive speed adds tormoz per second; the lower clamp ignores tilt
			// here.
			if (teker1.motorSpeed >= 0 && (yer[0].yerdemi || yer[1].yerdemi) && currentFuel>0) {
				teker1.motorSpeed = Mathf.Clamp (teker1.motorSpeed + tormoz * Time.deltaTime, maxSpeed, maxBackSpeed - derece);
                currentFuel -= fuelUsage/2 * Time.deltaTime;
            }
			else if(teker1.motorSpeed < 0 && ( yer[0].yerdemi || yer[1].yerdemi) && currentFuel > 0){
				// Brake while moving negative adds twice tormoz per second, with a fixed upper
				// clamp.
				teker1.motorSpeed = Mathf.Clamp(teker1.motorSpeed  + tormoz * 2f * Time.deltaTime , maxSpeed + derece * 1.5f, maxBackSpeed);

				currentFuel -= fuelUsage/2 * Time.deltaTime;
			}else if((control [1].clicked || Input.GetKey (KeyCode.A)) && !yer[0].yerdemi && !yer[1].yerdemi && currentFuel > 0){	
				// Brake in the air spins the body -2 degrees per step.
				transform.eulerAngles = new Vector3 (transform.localEulerAngles.x, transform.localEulerAngles.y,transform.localEulerAngles.z-2f);
				currentFuel -= fuelUsage/2 * Time.deltaTime;
			}
		}

        // Below 700 in magnitude the camera drifts back in at 0.5 per second.
        if (teker1.motorSpeed > -700f) { 
            Camera.main.orthographicSize = Mathf.Clamp(Camera.main.orthographicSize - 0.5f * Time.deltaTime, 5f, 6.2f);
        }
        // GRAVITACIYA

        if (!yer[0].yerdemi && !yer[1].yerdemi)
        {
			// Airborne, speed relaxes by 100 per second toward zero and is clamped to at most 0,
			// so it cannot turn positive.
			teker1.motorSpeed = Mathf.Clamp(teker1.motorSpeed + 100*Time.deltaTime, maxSpeed, 0);
            currentFuel -= fuelUsage / 3 * Time.deltaTime;
        }

        // Writes the modified copy back; both wheels get the same motor.
        tekerler[0].motor = teker1;
        tekerler[1].motor = teker1;
        // Engine pitch follows speed: -1500 gives 1.5, held between 0.3 and 2.
        engine.pitch = Mathf.Clamp(-teker1.motorSpeed / 1000, 0.3f, 2f);
	}

	void OnCollisionEnter2D(Collision2D obj){
		// Touching a qapi-tagged object pauses time and shows finish, the same as running dry.
		if (obj.gameObject.tag == "qapi") {
			Time.timeScale = 0;
			finish.SetActive (true);
		}
	}
		
	void OnTriggerEnter2D(Collider2D obj){
		// The four coin tags add 10, 20, 50 or 100 to the run total.
		if (obj.gameObject.tag == "coin10") {
            coin += 10;
            // The sound plays only when muteS is exactly 0.
            if(PlayerPrefs.GetInt("muteS") == 0)
            {
                ses.Play();
            }
            // The pickup is destroyed so it cannot be counted twice.
            Destroy(obj.gameObject);
		} else if(obj.gameObject.tag == "coin20"){
            coin += 20;
            if (PlayerPrefs.GetInt("muteS") == 0)
            {
                ses.Play();
            }
            Destroy(obj.gameObject);
        }
		else if(obj.gameObject.tag == "coin50"){
            coin += 50;
            if (PlayerPrefs.GetInt("muteS") == 0)
            {
                ses.Play();
            }
            Destroy(obj.gameObject);
        }
		else if(obj.gameObject.tag == "coin100"){
            coin += 100;
            if (PlayerPrefs.GetInt("muteS") == 0)
            {
                ses.Play();
            }
            Destroy(obj.gameObject);
        }else if(obj.gameObject.tag == "fuel"){
			// Refuel is capped at fuelSize.
			currentFuel += fuelAdd;
			if(currentFuel > fuelSize){
				currentFuel = fuelSize;
			}
			Destroy (obj.gameObject);

		}else if(obj.gameObject.tag == "station"){
            // The gas button shows while inside a station trigger and hides on exit.
            gasolinebtn.SetActive(true);
        }
	}
    void OnTriggerExit2D(Collider2D obj)
    {
        if (obj.gameObject.tag == "station")
        {
            gasolinebtn.SetActive(false);
        }
    }

    public void buy_gas()
    {
        // Checks saved plus run coins but deducts from run coins only. With 80 saved and 30
        // collected, coin becomes -70 and the text shows 10.
        if (PlayerPrefs.GetInt("coin") + coin >= 100)
        {
            coin -= 100;
            currentFuel = fuelSize;
        }
    }
}
