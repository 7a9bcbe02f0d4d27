/*
 * Main-menu behaviour is checked by loading the MainMenu scene, taking its UIManager and calling
 * its button handlers directly. The tests then read the active panels, the stored PlayerPrefs
 * values, the banner views of the GoogleMobileAdsManager instance and the URL the Application stub
 * last opened. They also read the quit flag and the results of the purchase and ad stubs. The base
 * class clears PlayerPrefs, makes the purchase stub decline and makes the ad stub finish before
 * each test. A test that needs other values therefore sets them itself, before or between its
 * button calls.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>The main menu, its banners, sound settings, links and purchases, and the Unity Ads videos.</summary>
public class MenuTests : EngineTest
{
    /// <summary>
    /// Load runs one frame before the lookup, so the menu has had that frame before its handlers
    /// are called.
    /// </summary>
    static UIManager Menu ()
    {
        Load ("MainMenu");
        return Find<UIManager> ();
    }

    static GoogleMobileAdsManager Ads => GoogleMobileAdsManager.Instance;

    /// <summary>
    /// A click sound counts as played when the AudioSource on the MusicController's object reports
    /// isPlaying.
    /// </summary>
    static bool ButtonSoundPlayed => Find<MusicController> ().GetComponent<AudioSource> ().isPlaying;

    [Fact]
    public void FirstLaunchStoresTheSettingsAndShowsTheTopBanner ()
    {
        var ui = Menu ();
        // Nothing is stored at the start, so the menu must write all three keys as 1 on first
        // launch.
        Assert.Equal ((1, 1, 1), (PlayerPrefs.GetInt ("FIRSTTIME"), PlayerPrefs.GetInt ("MUSIC"), PlayerPrefs.GetInt ("SOUND")));
        Assert.False (GameObject.Find ("BGMusic").GetComponent<AudioSource> ().mute);
        Assert.False (ui.musicOffButton.activeSelf || ui.soundOffButton.activeSelf);
        Assert.True (Ads.bannerView.IsShown);
        Assert.Equal (AdPosition.Top, Ads.bannerView.Position);
    }

    [Fact]
    public void StoredSettingsMuteTheMusicShowTheOffButtonsAndRemovedAdsShowNoBanner ()
    {
        // Only FIRSTTIME and Ads_Removed are stored. MUSIC and SOUND are left unset, and the test
        // expects that to read as off: music muted and both off buttons shown.
        PlayerPrefs.SetInt ("FIRSTTIME", 1);
        PlayerPrefs.SetString ("Ads_Removed", "Yes");
        var ui = Menu ();
        Assert.True (GameObject.Find ("BGMusic").GetComponent<AudioSource> ().mute);
        Assert.True (ui.musicOffButton.activeSelf && ui.soundOffButton.activeSelf);
        Assert.False (Ads.bannerView.IsShown || Ads.largeBannerView.IsShown);
        // With sound off, opening settings must play no click, and with ads removed it must show
        // no large banner either.
        ui.OnSettingButton ();
        Assert.False (ButtonSoundPlayed);
        Assert.False (Ads.largeBannerView.IsShown);
    }

    [Fact]
    public void PanelButtonsShowOnePanelWithItsBannerAndPlayTheClick ()
    {
        var ui = Menu ();
        // Each handler is paired with the one panel it should leave showing; OnMoreButton goes
        // back to the main menu panel.
        var clicks = new (Action click, GameObject panel)[] {
            (ui.OnSettingButton, ui.settingPanel), (ui.OnBackButton, ui.mainMenuPanel), (ui.OnMoreByUsButton, ui.morePanel),
            (ui.OnMoreButton, ui.mainMenuPanel), (ui.OnQuitButton, ui.quitPanel), (ui.OnNoButton, ui.mainMenuPanel)
        };
        foreach (var (click, panel) in clicks) {
            click ();
            foreach (var other in new[] { ui.mainMenuPanel, ui.settingPanel, ui.quitPanel, ui.morePanel }) {
                Assert.Equal (other == panel, other.activeSelf);
            }
            // The main panel goes with the top banner and every other panel with the large banner:
            // the main panel expects (true, false), any other (false, true).
            bool main = panel == ui.mainMenuPanel;
            Assert.Equal ((main, !main), (Ads.bannerView.IsShown, Ads.largeBannerView.IsShown));
        }
        Assert.Equal (AdPosition.TopLeft, Ads.largeBannerView.Position);
        // Sound is on after a first launch, so some click must have played by the end.
        Assert.True (ButtonSoundPlayed);
    }

    [Fact]
    public void MusicAndSoundButtonsToggleAndStoreTheSetting ()
    {
        var ui = Menu ();
        var music = GameObject.Find ("BGMusic").GetComponent<AudioSource> ();
        // Each handler gets its own off button. Pressing once turns the setting off and stores 0;
        // pressing again turns it on and stores 1.
        ui.OnMusicButton (ui.musicOffButton);
        ui.OnSoundButton (ui.soundOffButton);
        Assert.True (music.mute && ui.musicOffButton.activeSelf && ui.soundOffButton.activeSelf);
        Assert.Equal ((0, 0), (PlayerPrefs.GetInt ("MUSIC"), PlayerPrefs.GetInt ("SOUND")));
        ui.OnMusicButton (ui.musicOffButton);
        ui.OnSoundButton (ui.soundOffButton);
        Assert.False (music.mute || ui.musicOffButton.activeSelf || ui.soundOffButton.activeSelf);
        Assert.Equal ((1, 1), (PlayerPrefs.GetInt ("MUSIC"), PlayerPrefs.GetInt ("SOUND")));
    }

    [Fact]
    public void StartLoadsTheStoreAndLeavingTheMenuHidesTheBanner ()
    {
        Menu ().OnStartButton ();
        Assert.Equal ("Store", Application.loadedLevelName);
        Assert.False (Ads.bannerView.IsShown);
    }

    [Fact]
    public void LinksOpenTheirAddressesAndShareSendsTitleAndLink ()
    {
        var ui = Menu ();
        // Each link handler must leave its own address as the last opened URL. The final entry
        // checks that OnGameLink opens whatever address it is given.
        foreach (var (click, url) in new (Action, string)[] {
            (ui.OnRateButton, "https://play.google.com/store/apps/details?id=" + Application.identifier),
            (ui.OnMoreButton, "https://play.google.com/store/apps/developer?id=DrasaDex+-+3D+Games+Studio"),
            (ui.OnPrivacyPolicyButton, "http://www.drasadex.com/privacy.htm"),
            (ui.OnCarWashAdButton, "https://play.google.com/store/apps/details?id=com.talmetro.car.design.mechanic.shop.apps&referrer=utm_source=Impossible_Stunt_Car_Sim"),
            (() => ui.OnGameLink ("https://example.com/game"), "https://example.com/game") }) {
            click ();
            Assert.Equal (url, Application.openedURL);
        }
        ui.OnShareButton ();
        var shared = Application.openedURL;
        var body = "&body=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3D" + Application.identifier;
        Assert.StartsWith ("mailto:?subject=", shared);
        Assert.EndsWith (body, shared);
        // The share link is a mailto whose body holds the encoded store address. The text left
        // between the subject prefix and that body is the subject, and it must not be empty.
        Assert.NotEmpty (shared.Substring (0, shared.Length - body.Length).Substring ("mailto:?subject=".Length));
    }

    [Fact]
    public void RemoveAdsIsDeclinedByTheStoreAndWhenApprovedHidesEveryBanner ()
    {
        var ui = Menu ();
        // The purchase stub declines by default, so nothing is stored (read back as an empty
        // string) and the banner stays. Once approvePurchases is set, the same button stores Yes
        // and hides the banner, and a trip to settings and back brings neither banner back.
        ui.OnRemoveAdsButton ();
        Assert.Equal ("", PlayerPrefs.GetString ("Ads_Removed"));
        Assert.True (Ads.bannerView.IsShown);
        UnityPurchasing.approvePurchases = true;
        ui.OnRemoveAdsButton ();
        Assert.Equal ("Yes", PlayerPrefs.GetString ("Ads_Removed"));
        Assert.False (Ads.bannerView.IsShown);
        ui.OnSettingButton ();
        ui.OnBackButton ();
        Assert.False (Ads.bannerView.IsShown || Ads.largeBannerView.IsShown);
    }

    [Fact]
    public void YesQuitsTheApplication ()
    {
        // The base class does not reset quitRequested, so the test clears it itself before
        // pressing Yes.
        Application.quitRequested = false;
        Menu ().OnYesButton ();
        Assert.True (Application.quitRequested);
    }

    [Fact]
    public void UnityAdsInitializeAndOnlyAFinishedRewardedVideoCountsAsWatched ()
    {
        Menu ();
        var ads = UnityAdsManager.Instance;
        Assert.True (Advertisement.isInitialized && ads.isVideoReady);
        // The count is compared with its value just before the call, so the check holds whatever
        // earlier shows left it at.
        int shown = Advertisement.videosShown;
        ads.ShowUnityVideoAd ();
        Assert.Equal (shown + 1, Advertisement.videosShown);
        // Skipped and Failed must leave isVideoWatched false. nextResult is then set back to
        // Finished for the last show, which must mark the video as watched.
        foreach (var result in new[] { ShowResult.Skipped, ShowResult.Failed }) {
            Advertisement.nextResult = result;
            ads.ShowUnityRewardedVideoAd ();
            Assert.False (ads.isVideoWatched);
        }
        Advertisement.nextResult = ShowResult.Finished;
        ads.ShowUnityRewardedVideoAd ();
        Assert.True (ads.isVideoWatched);
    }
}
