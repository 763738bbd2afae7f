using UnityEngine;
using GoogleMobileAds.Api;

//バナー広告の管理。起きたときに作って読み込んでおく
public class AdMobManger : MonoBehaviour {

	public const string bannerid = "YOUR_BANNER_AD_UNIT_ID";
	public BannerView bannerView;

	void Awake () {
		bannerView = new BannerView (bannerid, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd (new AdRequest.Builder ().Build ());
	}
}
