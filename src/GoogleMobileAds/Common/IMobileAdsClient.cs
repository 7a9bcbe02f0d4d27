namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Mobile ads client interface.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Sets up the Google AdMob app with the given AdMob AppId.
        /// </summary>
        void Initialize(string appId);

        /// <summary>
        /// Sets the application's volume.
        /// </summary>
        void SetApplicationVolume(float volume);

        /// <summary>
        /// Sets the muted state for the entire application.
        /// </summary>
        void SetApplicationMuted(bool muted);

        /// <summary>
        /// Sets whether or not the ad player automatically handles audio focus.
        /// </summary>
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
