/*
 * Tracks the player's lap and checkpoint from the trigger colliders it enters. It updates the lap
 * text and boost pickups held by RaceManager, ends the race by game mode after the last lap, and
 * shows a wrong-direction image when checkpoints come out of order. It also opens and closes the
 * start collider.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour {

	[HideInInspector]
	public int playerLap = 1;
	[HideInInspector]
	public int playerCheckPoint;
	int totalCheckPoints, totalLaps=1;

	GameObject raceManager;
	GameObject startcollider;
	int currentCheckpt;
	public GameObject WrongDirectionImage;
	GameObject UIManager;

	// Use this for initialization
	void Start () {
		this.UIManager = GameObject.Find ("Manager");
		startcollider = GameObject.Find ("startcollider");
		raceManager = GameObject.Find ("RaceManager");
		raceManager.GetComponent<RaceManager> ().currentLapText.text = playerLap + string.Empty;
		totalLaps = raceManager.GetComponent<RaceManager> ().totalLaps;
		totalCheckPoints = raceManager.GetComponent<RaceManager> ().totalCheckPoints;
	}

	void OnTriggerEnter (Collider other) {

		if(other.gameObject.tag == "Ground"){
			// Touching anything tagged "Ground" ends the race through RaceManager.
			raceManager.GetComponent<RaceManager>().JumpOutSideRaceEnd();
		}

		if (other.gameObject.tag == "CheckPoint" || other.gameObject.tag == "startingpoint" || other.gameObject.tag == "endingpoint") 
		{
			// Once passed, the start collider turns solid, and the method returns before any
			// parsing.
			if (other.gameObject.name == "startcollider") {
				other.gameObject.GetComponent<BoxCollider> ().isTrigger = false;
				return;
			}
			// The starting point reopens the start collider as a trigger so the car can pass
			// through it.
			if (other.gameObject.tag == "startingpoint") {
				print (other.gameObject.name);
				startcollider.gameObject.GetComponent<BoxCollider> ().isTrigger = true;
				startcollider.SetActive (true);
			} 
			if (other.gameObject.tag == "endingpoint") {
				startcollider.SetActive (false);
			}
			playerCheckPoint = int.Parse (other.gameObject.name);
			    
			// With 3 laps and 10 checkpoints, entering "10" on lap 2 schedules the finish image,
			// sets lap 3 and shows "3". Entering it on lap 3 sets lap 4 with the text unchanged,
			// which ends the race below.
			if (playerCheckPoint == totalCheckPoints) 
			{
				if(playerLap ==  totalLaps-1){
					Invoke ("ActivateFinsihImage", 5.0f);
				}
				playerLap++;
				playerCheckPoint = 0;
				if(playerLap <= totalLaps){
					raceManager.GetComponent<RaceManager> ().currentLapText.text = playerLap + string.Empty;
				}

				// Laps 2 to 4 each re-enable the first boost pickup.
				switch (playerLap) {
				case 2:
					raceManager.GetComponent<RaceManager> ().boostPickups [0].SetActive (true);
					break;
				case 3:
					raceManager.GetComponent<RaceManager> ().boostPickups [0].SetActive (true);
					break;
				case 4:
					raceManager.GetComponent<RaceManager> ().boostPickups [0].SetActive (true);
					break;
				}
			}
				
			if (playerLap > totalLaps) {
				// Modes other than "carrier" and "timeChallange" do not end the race here.
				switch (StoreManager.gameMode) {
				case "carrier":
					print ("Here in carrier");
					raceManager.GetComponent<RaceManager> ().RaceEnd ();
					break;
				case "timeChallange":
					print ("Here in time challenge");
					raceManager.GetComponent<RaceManager> ().TimeChallangeRaceEnd ();
					break;
				}
			}

				// The stored checkpoint is compared before it is updated. With 10 checkpoints, a
				// stored 9 and an entered "10" store 0, so checkpoint 1 on the next lap is not
				// seen as going backward.
				if (currentCheckpt <= int.Parse (other.gameObject.name)) {
					if (currentCheckpt == totalCheckPoints - 1) {
						currentCheckpt = 0;
					} else {
						currentCheckpt = int.Parse (other.gameObject.name);
					}
					if (WrongDirectionImage.activeInHierarchy) {
						WrongDirectionImage.SetActive (false);
					}
				} else {
					if (!WrongDirectionImage.activeInHierarchy) {
						WrongDirectionImage.SetActive (true);
					}
					currentCheckpt = int.Parse (other.gameObject.name);
			}
		}
	}

	/// <summary>
	/// Runs five seconds after the second-to-last lap is completed.
	/// </summary>
	void ActivateFinsihImage()
	{
		raceManager.GetComponent<RaceManager> ().finishImage.SetActive (true);
	}
}
