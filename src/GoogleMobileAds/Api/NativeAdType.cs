namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This class represents the different native ad format types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Native ad loaders will be returned with the
        /// OnCustomNativeTemplateAdLoaded event.
        /// </summary>
        CustomTemplate,
    }
}
