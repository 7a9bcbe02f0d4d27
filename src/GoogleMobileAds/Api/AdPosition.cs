namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This class represents the different positions a banner ad can be placed.
    /// <term>When used together, the POSITION parameter trumps X and Y parameters.</term>
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Members take implicit values 0 to 6 in declaration order, so reordering renumbers them.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
