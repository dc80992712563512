/*
 * Holds two public arrays of UI Text references and runs no code.
 */
using UnityEngine;
using UnityEngine.UI;

public class language : MonoBehaviour {
	public Text[] anamenu;
	public Text[] garage;
	void Start () {
	
	}
	
	void Update () {
	
	}
}
