/*
 * Holds state shared across scenes in statics: day, purchased shop flags, score and the sound
 * setting (0 plays). It also wraps the ad calls: banners through the admob plugin, and
 * interstitials that fall back to Unity Ads when none is ready.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class GameMain : MonoBehaviour {
	#pragma warning disable 0168 // variable declared but not used.
	#pragma warning disable 0219 // variable assigned but not used.
	public static int day = 1;
	public static int[] shopflag;

	public static int score=0;
	public static int sound = 0;


		/// <summary>
		/// Only the three listed position strings show a banner; any other string does nothing.
		/// </summary>
		public static void AdBannerShow(string Pos) {

		if (Pos == "TOP_CENTER") {
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.SmartBanner, admob.AdPosition.TOP_CENTER, 0);
		}

		if (Pos == "TOP_LEFT") {
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.SmartBanner, admob.AdPosition.TOP_LEFT, 0);
		}

		if (Pos == "BOTTOM_CENTER") {
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.SmartBanner, admob.AdPosition.BOTTOM_CENTER, 0);
		}
			
	}


	public static void AdBannerRemove() {
		admob.Admob.Instance().removeBanner();
	}

	public static void AdInterstitialLoad() {	

		// Loads a new interstitial only when none is already cached.
		if (admob.Admob.Instance().isInterstitialReady()) {
		} else {
			admob.Admob.Instance().loadInterstitial();
		}		
	}

	public static void AdInterstitialShow() {	

		if (admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial();
		} else if (Advertisement.IsReady()) {
			Advertisement.Show();
		}
	}
}
