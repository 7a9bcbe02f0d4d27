using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Client interface for a custom native template ad.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the ID of this template.
        /// </summary>
        string GetTemplateId();

        /// <summary>
        /// Gets a bytes array for an image resource.
        /// </summary>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Returns the list of available asset name keys.
        /// </summary>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Returns the text associated with the provided key.
        /// </summary>
        string GetText(string key);

        /// <summary>
        /// Called when an asset is clicked.
        /// </summary>
        void PerformClick(string assetName);

        /// <summary>
        /// Called when an impression has been recorded for
        /// the native ad.
        /// </summary>
        void RecordImpression();
    }
}
