using UnityEngine;

public class SplashLoad : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Waits 2.5 seconds, then loads the scene at build index 1.
		Invoke ("loadLMain" , 2.5f);
	}
	void loadLMain(){
		Application.LoadLevel (1);
	}
}
