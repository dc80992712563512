using UnityEngine;

public class tuning : MonoBehaviour {
    public Sprite[] zapi;
    // Use this for initialization
    void Start()
    {
        // Sprite from "color1"; it must be a valid index into zapi, and unset gives 0.
        gameObject.GetComponent<SpriteRenderer>().sprite = zapi[PlayerPrefs.GetInt("color1")];
    }

    // Update is called once per frame
    void Update () {
		
	}
}
