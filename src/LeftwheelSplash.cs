using UnityEngine;

/// <summary>
/// Shows "leftSplash" while this object touches any collider, whatever its tag.
/// </summary>
public class LeftwheelSplash : MonoBehaviour
{
    GameObject leftSplash;

    // Use this for initialization
    void Start()
    {
        // GameObject.Find returns only active objects, so "leftSplash" must be active when the
        // scene starts.
        leftSplash = GameObject.Find("leftSplash");
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnCollisionEnter(Collision other)
    {
        leftSplash.SetActive(true);
        print("ayaaaaa hon na i");
    }
    void OnCollisionExit(Collision other)
    {
        // With two contacts at once, the first one to end hides the splash.
        leftSplash.SetActive(false);
        print("ayaaaaa hon na Exit mai");
    }
}
