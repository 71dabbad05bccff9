/*
 * Callbacks an ad client raises for load, load failure, open, closing, closed and leaving-app
 * events.
 */
namespace GoogleMobileAds.Common {

	internal interface IAdListener {
		void FireAdLoaded();
		void FireAdFailedToLoad(string message);
		void FireAdOpened();
		void FireAdClosing();
		void FireAdClosed();
		void FireAdLeftApplication();
	}
}
