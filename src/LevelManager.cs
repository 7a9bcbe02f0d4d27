/*
 * Sets up a race scene and runs its timed start sequence. Awake turns on the player's chosen
 * vehicle and sets the description text. HideDesc hides the description panel and shows the
 * gameplay and countdown panels. Three seconds later it clears the opponents' rigidbody
 * constraints and sets RaceManager.startTimer, and the player's constraints are cleared half a
 * second after that.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour {

	public GameObject[] opponentVehicles;
	public GameObject[] playerVehicles;
	GameObject currentPlayerVehicle;
	int totalPlayerVehicles, totalOpponentVehicles;
	GameObject manager;
	public GameObject DescriptionPanel,gameplayPanel,countpanel;
	public int totalLaps = 1;


	public Text DescText;

	void Awake () {
		if (Application.loadedLevelName== "Level6") 
		{
			// In Level6, HideDesc runs by itself one second after Awake instead of waiting for a
			// caller.
			Invoke("HideDesc",1);
		}
		manager = GameObject.Find ("Manager");
		totalOpponentVehicles = opponentVehicles.Length;
		totalPlayerVehicles = playerVehicles.Length;
		// Only the vehicle at StoreManager.currentItem is activated; with an index out of
		// range, none is and currentPlayerVehicle stays null.
		for (int i = 0; i < totalPlayerVehicles; i++) {
			if (i == StoreManager.currentItem) {
				playerVehicles [i].SetActive (true);
				currentPlayerVehicle = playerVehicles [i];
				break;
			}
		}
		// Only "timeChallange" replaces the description text; other modes keep the panel's
		// existing text.
		if (StoreManager.gameMode=="timeChallange") 
		{

			DescText.text = "Reach the finish line in given time";

		}
	}


	void StartRace () {
		// In Level6 the opponents' constraints are left as they are, so only the player is
		// released.
		if (Application.loadedLevelName != "Level6") {
			for (int i = 0; i < totalOpponentVehicles; i++) {
				opponentVehicles [i].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
			}
		}
		// Releasing the player 0.5 s after the opponents puts it at 3.5 s after HideDesc.
		Invoke ("ActivatePlayer", 0.5f);
	}

	public void HideDesc()
	{
		MusicController.Instance.PlayButtonSound();
		gameplayPanel.GetComponent<CanvasGroup>().alpha = 1;
		DescriptionPanel.SetActive(false);
		gameplayPanel.SetActive (true);
		countpanel.SetActive (true);
		manualStart ();
		// This matches the 3 s delay in manualStart, so the timer and StartRace fire together.
		Invoke ("StartTheTimer", 3);
	}

	void manualStart(){
		Invoke ("StartRace", 3);
	}

	void ActivatePlayer () {
		// Depends on Awake having stored the vehicle selected by StoreManager.currentItem.
		currentPlayerVehicle.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
	}

	void StartTheTimer(){

		RaceManager.startTimer = true;
	}
}
