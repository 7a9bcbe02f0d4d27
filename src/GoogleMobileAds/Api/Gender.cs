namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This class represents the gender of the user, whether by birth or social
    /// identity. To receive ads, specify the user's gender with your AdRequest.
    /// This can increase an advertiser's chances of showing an app relevant ads
    /// to this user segment.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, which is also the value of a default Gender.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
