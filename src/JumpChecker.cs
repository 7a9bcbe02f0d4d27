/*
 * Shows waterSplashes while this object touches something tagged WaterArea through a trigger and
 * hides it on exit. Leaving one of two overlapping water areas hides it although the other still
 * overlaps.
 */
using UnityEngine;

public class JumpChecker : MonoBehaviour
{
	private GameObject respawner; 
    public GameObject waterSplashes;
	// Use this for initialization
	void Start ()
	{
        
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "WaterArea")
        {
            waterSplashes.SetActive(true);
        }
    }
    void OnTriggerStay(Collider other)
    {
        
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "WaterArea")
        {
            waterSplashes.SetActive(false);
        }
    }
}
