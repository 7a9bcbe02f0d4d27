using UnityEngine;

public class distanceMeasure : MonoBehaviour 
{

	private float distanceTravelled = 0.0f;
	private Vector3 lastPosition ;

	// Use this for initialization
	void Start () {

		lastPosition = transform.position;
	
	}
	
	// Update is called once per frame
	void Update () {

		// Adds straight-line movement since the previous frame, so a teleport counts its full
		// jump.
		distanceTravelled += Vector3.Distance (transform.position, lastPosition);
		lastPosition = transform.position;
		MonoBehaviour.print ("Total Distance... " + distanceTravelled);
	
	}
}
