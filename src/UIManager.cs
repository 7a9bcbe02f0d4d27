using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;

/// <summary>
/// Drives the main menu: switches between its four panels, applies the stored music and sound
/// choices, and places the banner ad for the active panel.
/// </summary>
public class UIManager : MonoBehaviour {
	public GameObject mainMenuPanel;    // A reference to the main menu panel
	public GameObject settingPanel;     // A reference to the setting panel
	public GameObject quitPanel;        // A reference to the quit panel
	public GameObject morePanel;        // A reference to the More game panel
	public GameObject musicOffButton;   // A reference to the music button
	public GameObject soundOffButton;   // A reference to the sound button

	private AudioSource bgMusic;

	void OnDisable() {
		// OnDisable also runs when the object is destroyed on scene load, so the menu banner is
		// hidden whenever the menu goes away.
		GoogleMobileAdsManager.Instance.HideBanner();
	}

	// Use this for initialization
	void Start() {
		// Assign the bgMusic
		bgMusic = GameObject.Find ("BGMusic").GetComponent<AudioSource> ();

		// If it's the first time that the player will be playing this game then set the PlayerPrefs to 1
		if (PlayerPrefs.GetInt ("FIRSTTIME") == 0) 
		{
			// GetInt returns 0 for a missing key, so this runs only on the first launch and
			// defaults music and sound to on.
			PlayerPrefs.SetInt ("FIRSTTIME", 1);
			PlayerPrefs.SetInt ("MUSIC", 1);
			PlayerPrefs.SetInt ("SOUND", 1);
		}

		// If the PlayerPrefs has set the music to be 0
		if (PlayerPrefs.GetInt ("MUSIC") == 0) 
		{
			bgMusic.mute = true;
			// An active off button means that setting is off; OnMusicButton and OnSoundButton read
			// this state back.
			musicOffButton.SetActive (true);

		} 
		else 
		{
			bgMusic.volume = 1;
			bgMusic.mute = false;
			musicOffButton.SetActive (false);
		}

		// If the PlayerPrefs has set the sound to be 0
		if (PlayerPrefs.GetInt ("SOUND") == 0) 
		{
			soundOffButton.SetActive (true);
		} 
		else 
		{
			soundOffButton.SetActive (false);
		}

		ShowBanner ();
	}

	void ShowBanner() {

		// SHOW ADS ONLY IF NO-ADs VERSION IS NOT PURCHASED!
		if (PlayerPrefs.GetString ("Ads_Removed") != "Yes") {
			// Hiding first means either banner can be showing when this is called, as
			// ActivatePanel switches between them.
			GoogleMobileAdsManager.Instance.HideBanner ();
			GoogleMobileAdsManager.Instance.bannerView.SetPosition (AdPosition.Top);
			GoogleMobileAdsManager.Instance.ShowBanner ();
		}
	
	}

	void ShowLargeBanner() {

		// SHOW ADS ONLY IF NO-ADs VERSION IS NOT PURCHASED!
		if (PlayerPrefs.GetString ("Ads_Removed") != "Yes") {
			GoogleMobileAdsManager.Instance.HideBanner ();
			GoogleMobileAdsManager.Instance.largeBannerView.SetPosition (AdPosition.TopLeft);
			GoogleMobileAdsManager.Instance.ShowLargeBanner ();
		}

	}

	// This function activates the pass in panel
	void ActivatePanel(GameObject activePanel) {
		// First deactivate all of the panels
		mainMenuPanel.SetActive (false);
		settingPanel.SetActive (false);
		quitPanel.SetActive (false);
		morePanel.SetActive (false);

		// The panel is matched by GameObject name, so a renamed main menu panel would get the
		// large banner.
		if (activePanel.name == "MainMenuPanel") {
			ShowBanner ();
		} else {
			ShowLargeBanner ();
		}

		// Activate the pass in panel
		activePanel.SetActive (true);

	}
		
	// When the start button has been pressed
	public void OnStartButton() {
		MusicController.Instance.PlayButtonSound ();
		SceneManager.LoadScene ("Store");
	}

	// When the rate us button has been pressed
	public void OnRateButton() {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=" + Application.identifier);
	}

	// When the share button has been pressed
	public void OnShareButton() {
		SocialNetworks.ShareURL ("Frozen Water Slide Car Race", "https://play.google.com/store/apps/details?id=" + Application.identifier);
	}

    public void OnMoreButton()
    {
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=DrasaDex+-+3D+Games+Studio");
		// Returning to the main menu panel also switches back to the top banner.
		ActivatePanel (mainMenuPanel);
		
	}

	// When the privacy policy button has been pressed
	public void OnPrivacyPolicyButton() {
		Application.OpenURL ("http://www.drasadex.com/privacy.htm");
	}

	// When the setting button has been pressed
	public void OnSettingButton() {
		MusicController.Instance.PlayButtonSound ();
		ActivatePanel (settingPanel);
	}

	// When the more by us button has been pressed
	public void OnMoreByUsButton() {
		MusicController.Instance.PlayButtonSound ();
		ActivatePanel (morePanel);
	}

	// When the music button has been pressed
	public void OnMusicButton(GameObject musicOffButton) {
		// This parameter hides the field of the same name, so the toggle acts on whatever button
		// the UI event passes in. The click sound plays only when switching back on.
		if (!musicOffButton.activeSelf)
		{
			bgMusic.mute = true;
			musicOffButton.SetActive (true);
			PlayerPrefs.SetInt ("MUSIC", 0);
		} 
		else 
		{
			MusicController.Instance.PlayButtonSound ();
			bgMusic.volume = 1;
			bgMusic.mute = false;
			musicOffButton.SetActive (false);
			PlayerPrefs.SetInt ("MUSIC", 1);
		}
	}

	// When the sound button has been pressed
	public void OnSoundButton(GameObject soundOffButton) {
		if (!soundOffButton.activeSelf) 
		{
			soundOffButton.SetActive (true);
			PlayerPrefs.SetInt ("SOUND", 0);
		} 
		else 
		{
			MusicController.Instance.PlayButtonSound ();
			soundOffButton.SetActive (false);
			PlayerPrefs.SetInt ("SOUND", 1);
		}
	}

	// When the back button has been pressed
	public void OnBackButton() {
		MusicController.Instance.PlayButtonSound ();
		ActivatePanel (mainMenuPanel);
	}

	// When the quit button has been pressed
	public void OnQuitButton() {
		MusicController.Instance.PlayButtonSound ();
		ActivatePanel (quitPanel);
	}

	// When the no button has been pressed
	public void OnNoButton() {
		MusicController.Instance.PlayButtonSound ();
		ActivatePanel (mainMenuPanel);
	}

	// When the yes button has been pressed
	public void OnYesButton() {
		Application.Quit ();
	}

	// When the car wash ad button has been pressed
	public void OnCarWashAdButton() {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.talmetro.car.design.mechanic.shop.apps&referrer=utm_source=Impossible_Stunt_Car_Sim");
	}

	// When the remove ad button has been pressed
	public void OnRemoveAdsButton() {
		IAPManager.Instance.PurchaseRemoveADS ();
	}

	// When a game link(s) has been pressed
	public void OnGameLink(string link){
		Application.OpenURL (link);
	}

}
