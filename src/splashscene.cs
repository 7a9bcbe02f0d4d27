using UnityEngine;

public class splashscene : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// After 2.5 seconds loads the scene at build index 1; the string must match startGame
		// exactly.
		Invoke ("startGame",2.5f);
	}

	void startGame()
	{
		Application.LoadLevel (1);
	}
}
