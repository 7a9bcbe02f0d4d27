/*
 * Turns on the water-splash effect when this object enters a trigger tagged "WaterArea" while
 * speedCheck is false, and turns it off on leaving one.
 */
using UnityEngine;

public class SplashController : MonoBehaviour {

	public GameObject waterSplashesEffect;

	bool speedCheck;

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "WaterArea"  && speedCheck == false ) {
			waterSplashesEffect.SetActive (true);
		}
	}

	void OnTriggerExit(Collider other){
		if (other.gameObject.tag == "WaterArea" ) {
			waterSplashesEffect.SetActive (false);
		}
	}
}
