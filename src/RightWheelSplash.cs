using UnityEngine;

public class RightWheelSplash : MonoBehaviour {

	GameObject rightSplash;
	// Use this for initialization
	void Start () {
		rightSplash = GameObject.Find("rightSplash");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Shows the splash while this wheel touches any collider and hides it on exit.
	/// </summary>
	void OnCollisionEnter(Collision other){
		rightSplash.SetActive(true);
		print("ayaaaaa hon na");
	}

	void OnCollisionExit(Collision other){
		rightSplash.SetActive(false);
		print("ayaaaaa hon na Exit mai");
	}

}
