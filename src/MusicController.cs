using UnityEngine;

/// <summary>
/// Persistent singleton that plays the button click sound from its AudioSource.
/// </summary>
public class MusicController : MonoBehaviour {

	public static MusicController MusicController_instance;

	public static MusicController Instance {
		get {
			if (MusicController_instance == null) {
				MusicController_instance = FindObjectOfType<MusicController> ();

				DontDestroyOnLoad (MusicController_instance.gameObject);
			}

			return MusicController_instance;
		}
	}

	void Awake() {
		if (MusicController_instance == null) {
			MusicController_instance = this;

			DontDestroyOnLoad (gameObject);
		} else if (this != MusicController_instance) {
			Destroy (gameObject);
		}
	}

	public void PlayButtonSound() {
		// SOUND is stored by UIManager: 0 when the player has switched sounds off.
		if (PlayerPrefs.GetInt ("SOUND") != 0) {
			GetComponent<AudioSource> ().Play ();
		}
	}
}
