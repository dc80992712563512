using UnityEngine;
using UnityEngine.UI ;

/// <summary>
/// Button stays as set in the scene unless the object is named "1" or PlayerPrefs holds 1 under the
/// object's name.
/// </summary>
public class levelbtn : MonoBehaviour {
    // Use this for initialization
    void Start () {

        if (this.gameObject.name == "1"){
            GetComponent<Button>().interactable = true;
        }else if( PlayerPrefs.GetInt(this.gameObject.name) == 1)
            GetComponent<Button>().interactable = true;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
