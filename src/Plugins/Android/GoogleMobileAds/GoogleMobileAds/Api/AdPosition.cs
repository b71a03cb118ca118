namespace GoogleMobileAds.Api
{
    /// <summary>
    ///  Standard BannerView ad positions
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Values follow declaration order, so reordering changes the stored integers.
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
