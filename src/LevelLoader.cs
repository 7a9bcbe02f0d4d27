using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// In the loading scene: loads the level that a Store level button stored.
/// </summary>
public class LevelLoader : MonoBehaviour {

	void Start () {
		SceneManager.LoadScene (StoreManager.selectedLevel);
	}
}
