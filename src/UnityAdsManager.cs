/*
 * Keeps one ad manager alive across scenes, initialises Unity Ads in Start with the Android game
 * ID, and polls ad readiness every frame into isVideoReady. Rewarded video results arrive in
 * HandleShowResult, which sets isVideoWatched only when the video finishes.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsManager : MonoBehaviour {
	[HideInInspector] public	bool	isVideoWatched;
	[HideInInspector] public 	bool	isVideoReady;

	public static UnityAdsManager UnityAdsManager_instance;

	[SerializeField] private bool enableTestMode;

	[SerializeField] private string androidGameID = "YOUR_ANDROID_GAME_ID";
	[SerializeField] private string iOSGameID = "YOUR_IOS_GAME_ID";

	/// <summary>
	/// Returns the stored instance; if none is stored yet, it looks one up among the loaded objects
	/// and keeps that object alive across scene loads.
	/// </summary>
	public static UnityAdsManager Instance {
		get {
			if (UnityAdsManager_instance == null) {
				UnityAdsManager_instance = FindObjectOfType<UnityAdsManager> ();

				DontDestroyOnLoad (UnityAdsManager_instance.gameObject);
			}

			return UnityAdsManager_instance;
		}
	}

	/// <summary>
	/// The first manager to wake becomes the instance; any later copy, such as one in a reloaded
	/// scene, destroys its own object.
	/// </summary>
	void Awake() {
		if (UnityAdsManager_instance == null) {
			UnityAdsManager_instance = this;

			DontDestroyOnLoad (gameObject);
		} else if (this != UnityAdsManager_instance) {
			Destroy (gameObject);
		}
	}

	// Use this for initialization
	void Start () {
		string gameId = null;

		gameId = androidGameID;

		if (string.IsNullOrEmpty (gameId)) {
			Debug.LogError ("Failed to initialize Unity Ads. Game ID is null or empty.");
		} else if (!Advertisement.isSupported) {
			Debug.LogWarning ("Unable to initialize Unity Ads. Platform not supported.");
		} else if (Advertisement.isInitialized) {
			Debug.Log ("Unity Ads is already initialized.");
		} else {
			Debug.Log (string.Format ("Initialize Unity Ads using Game ID {0} with Test Mode {1}.",
				gameId, (enableTestMode ? "enabled" : "disabled")));

			Advertisement.Initialize (gameId, enableTestMode);
		}
	}

	// Update is called once per frame
	void Update () {
		if (Advertisement.IsReady ()) {
			isVideoReady = true;
		} else {
			isVideoReady = false;
		}
	}

	public void ShowUnityVideoAd() {
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
	}

	public void ShowUnityRewardedVideoAd() {
		ShowOptions options = new ShowOptions ();
		options.resultCallback = HandleShowResult;

		// Shows the video only when the "rewardedVideo" placement is ready; otherwise nothing is
		// shown and no result callback fires.
		if (Advertisement.IsReady ("rewardedVideo")) {
			Advertisement.Show ("rewardedVideo", options);
		}
	}

	private void HandleShowResult (ShowResult result) {
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("Video completed. User rewarded " + 250 + " credits.");
			// Nothing in this class sets the flag back to false, so it stays true after the first
			// finished video.
			isVideoWatched = true;
			break;

		case ShowResult.Skipped:
			Debug.LogWarning ("Video was skipped.");
			break;

		case ShowResult.Failed:
			Debug.LogError ("Video failed to show.");
			break;
		}
	}
}
