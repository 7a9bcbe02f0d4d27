/*
 * Reloads the active scene by its name as soon as this object collides with anything tagged
 * Ground.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class MenuReloader : MonoBehaviour
{

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Ground")
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }
}
