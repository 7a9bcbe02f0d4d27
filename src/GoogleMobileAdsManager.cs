/*
 * Keeps a single ads manager alive across scenes. The first instance to wake claims the static
 * slot, survives scene loads, creates both banners, requests an ad for each and hides them; any
 * later copy destroys itself. Instance falls back to finding one in the scene. ShowBanner and
 * ShowLargeBanner each show one banner, while HideBanner hides both.
 */
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Persistent singleton that holds the top banner and the large banner, both hidden until shown.
/// </summary>
public class GoogleMobileAdsManager : MonoBehaviour {

	public static GoogleMobileAdsManager GoogleMobileAdsManager_instance;

	[SerializeField] private string bannerAdUnitID = "YOUR_BANNER_AD_UNIT_ID";
	[SerializeField] private string largeBannerAdUnitID = "YOUR_LARGE_BANNER_AD_UNIT_ID";

	[HideInInspector] public BannerView bannerView;
	[HideInInspector] public BannerView largeBannerView;

	public static GoogleMobileAdsManager Instance {
		get {
			if (GoogleMobileAdsManager_instance == null) {
				GoogleMobileAdsManager_instance = FindObjectOfType<GoogleMobileAdsManager> ();

				DontDestroyOnLoad (GoogleMobileAdsManager_instance.gameObject);
			}

			return GoogleMobileAdsManager_instance;
		}
	}

	void Awake() {
		if (GoogleMobileAdsManager_instance == null) {
			GoogleMobileAdsManager_instance = this;

			DontDestroyOnLoad (gameObject);

			bannerView = new BannerView (bannerAdUnitID, AdSize.Banner, AdPosition.Top);
			bannerView.LoadAd (new AdRequest.Builder ().Build ());
			// Hidden right after loading, so nothing shows until ShowBanner is called.
			bannerView.Hide ();

			// The large banner is 320 by 100 and anchored top-left.
			largeBannerView = new BannerView (largeBannerAdUnitID, new AdSize (320, 100), AdPosition.TopLeft);
			largeBannerView.LoadAd (new AdRequest.Builder ().Build ());
			largeBannerView.Hide ();
		} else if (this != GoogleMobileAdsManager_instance) {
			Destroy (gameObject);
		}
	}

	public void ShowBanner() {
		bannerView.Show ();
	}

	public void ShowLargeBanner() {
		largeBannerView.Show ();
	}

	public void HideBanner() {
		bannerView.Hide ();
		largeBannerView.Hide ();
	}
}
