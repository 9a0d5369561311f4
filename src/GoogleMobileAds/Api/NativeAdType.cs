namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Determines what type of NativeAd should be returned in response to NativeAd requests.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Instructs the server to generate a native ad creative inside of a ComponentView.
        /// </summary>
        CustomTemplate,
    }
}
