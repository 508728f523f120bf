#if UNITY_ANDROID || UNITY_IPHONE
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Interface to the native interface provided by the Google Mobile Ads iOS and
    /// Android SDKs for a Unity object represeting a BannerView.
    /// Instances implementing this interface are created during BannerView creation
    /// and lifetime is tied to the C# BannerView instance.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads a banner ad.
        void LoadAd(AdRequest request);

        // Displays the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Releases resources associated with the banner view.
        void DestroyBannerView();
    }
}
#endif
