/*
 * Shared static strings for a store search link and the AdMob banner and interstitial unit
 * identifiers.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;


public class GameSettings : MonoBehaviour { 
	
	public static string moreapplink = "market://search?q=pub:Seldedex productions";


	////////////////////// AdMob /////////////////////
	public static string BannerId = "YOUR_ADMOB_BANNER_ID";
	public static string InterstitialId = "YOUR_ADMOB_INTERSTITIAL_ID";
}
