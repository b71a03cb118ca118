namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Contains all of the supported native ad types:
    /// - CustomTemplate
    /// </summary>
    public enum NativeAdType { CustomTemplate }
}
