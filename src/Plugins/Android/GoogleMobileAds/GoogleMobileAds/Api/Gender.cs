namespace GoogleMobileAds.Api
{
    /// <summary>
    /// User gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is first, so it is the default value of a Gender.
        /// </summary>
        Unknown,
        Male,
        Female,
    }
}
