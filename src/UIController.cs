using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// On "Manager" in each race scene: shows the result panel and pauses the game when a race ends.
/// Each panel holds the texts MissionRewardText, overtakesText and totalCashText.
/// </summary>
public class UIController : MonoBehaviour {

	public GameObject levelClearedPanel;
	public GameObject levelFailedPanel;

	/// <summary>
	/// Read by StoreManager.Start, which then reopens level selection.
	/// </summary>
	public static bool fromNextButton;

	public void LevelCleared() {
		levelClearedPanel.SetActive (true);
		Time.timeScale = 0;
	}

	public void Levelfailed() {
		levelFailedPanel.SetActive (true);
		Time.timeScale = 0;
	}

	// When the next button of a result panel has been pressed
	public void OnNextButton() {
		fromNextButton = true;
		SceneManager.LoadScene ("Store");
	}
}
