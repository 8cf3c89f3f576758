namespace GoogleMobileAds.Common
{
    // This is an internal interface used to handle events coming from the native
    // plugin.
    internal interface IAdListener
    {
        void FireAdLoaded();

        /// <summary>
        /// Only the failure event carries data: the message describing why loading failed.
        /// </summary>
        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
