/*
 * Sets yerdemi while touching an object tagged "yer" or "station"; any exit from either clears it,
 * since contacts are not counted.
 */
using UnityEngine;

public class firlanma : MonoBehaviour {
	public bool yerdemi;

	void Start () {
	
	}
	
	void Update () {
	}
		void OnCollisionEnter2D(Collision2D obj){
					if(obj.gameObject.tag == "yer"){
						yerdemi = true;
					}
					if(obj.gameObject.tag == "station"){
						yerdemi = true;
					}
				}

	void OnCollisionExit2D(Collision2D obj){
					if(obj.gameObject.tag == "yer"){
								yerdemi = false;
							}
					if(obj.gameObject.tag == "station"){
						yerdemi = false;
					}
				}
}
