/*
 * Holds a pressed flag that UI pointer events set and clear; motor and pedal read it. Fuel below
 * zero forces it off on each physics step.
 */
using UnityEngine;

public class onclick : MonoBehaviour {
    public motor benzin;
    public finish kam;
    public bool clicked;
	// Use this for initialization
	void Start () {
        benzin = kam.cars[PlayerPrefs.GetInt("c")].GetComponent<motor>();
	}
	
    void FixedUpdate()
    {
        if (benzin.currentFuel < 0)
        {
            clicked = false;
            
        }
    }
	public void OnClick(){
		clicked = true;
	}
	public void OnStopClick(){
		clicked = false;
	}
}
