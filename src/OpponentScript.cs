/*
 * Tracks an AI car's lap and checkpoint from the trigger colliders it enters, using checkpoint and
 * lap totals read from the RaceManager object at Start; once its lap passes the total, it stops
 * the car through RCC_CarControllerV3.
 */
using UnityEngine;

public class OpponentScript : MonoBehaviour {

	[HideInInspector]
	public int opponentLap = 1;
	public int opponentCheckPoint;
	int totalCheckPoints, totalLaps=1;

	GameObject raceManager;

	// Use this for initialization
	void Start () {
		raceManager = GameObject.Find ("RaceManager");
		totalCheckPoints = raceManager.GetComponent<RaceManager> ().totalCheckPoints;
		totalLaps = raceManager.GetComponent<RaceManager> ().totalLaps;
		print(gameObject.name);
	}

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "CheckPoint"|| other.gameObject.tag == "startingpoint" || other.gameObject.tag == "endingpoint") {
			// The start collider carries no number, so it is skipped before parsing.
			if (other.gameObject.name == "startcollider") {
				return;
			}

			// Checkpoint colliders are named by their number.
			opponentCheckPoint = int.Parse (other.gameObject.name);

			// With 5 checkpoints, entering "5" on lap 1 gives lap 2 and checkpoint 1.
			if (opponentCheckPoint == totalCheckPoints) {
				opponentLap++;
				opponentCheckPoint = 1;
			}

			if (opponentLap > totalLaps) {
				gameObject.GetComponent<RCC_CarControllerV3> ().maxspeed = 0;
				gameObject.GetComponent<RCC_CarControllerV3> ().brakeInput = 1;
				gameObject.GetComponent<RCC_CarControllerV3> ().engineRunning = false;
			}
		}
	}
}
