// Stand-in for the Google Mobile Ads plug-in's ad classes: no network; ads load at once and a shown interstitial closes at once.
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class BannerView {
		// The host's view of the banner made last, and of whether it shows.
		public static BannerView Latest { get; private set; }
		public bool IsShowing { get; private set; }

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
			Latest = this;
		}

		public void LoadAd(AdRequest request) {
		}

		public void Show() {
			IsShowing = true;
		}

		public void Hide() {
			IsShowing = false;
		}
	}

	public class InterstitialAd {
		// The host's count of the interstitials shown in this run.
		public static int ShownCount;
		bool loaded;

		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId) {
		}

		public void LoadAd(AdRequest request) {
			loaded = true;
		}

		public bool IsLoaded() {
			return loaded;
		}

		// An interstitial is shown once; this one closes as soon as it is shown.
		public void Show() {
			if (!loaded) return;
			loaded = false;
			ShownCount++;
			if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
		}

		// A destroyed interstitial has released its ad and can no longer be shown.
		public void Destroy() {
			loaded = false;
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {
	}

	public class CustomNativeEventArgs : EventArgs {
	}
}
