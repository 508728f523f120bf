namespace GoogleMobileAds.Api
{
    /// <summary>
    /// IInAppPurchaseHandler implementation for Android / IPhone.</summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Returns a boolean indicating if on purchase is valid or not.</summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Called once the in app purchase is completed.</summary>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Returns AndroidPublicKey for billing on Android.</summary>
        string AndroidPublicKey { get; }
    }

    /// <summary>
    /// IInAppPurchaseResult implementation for Android / IPhone.</summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Call this to finish the in app purchase.</summary>
        void FinishPurchase();

        /// <summary>
        /// Returns a string representing the product ID.</summary>
        string ProductId { get; }
    }
}
