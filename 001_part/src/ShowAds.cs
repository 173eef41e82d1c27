/*
 * On main-menu objects, Start shows the MobileCore offerwall through a MobilecoreAndroid wrapper
 * created on first use, and clears a stored cMainMenu_Ads flag of 1. ShowExitAds reuses that
 * wrapper, so ShowGameOverAdds must run first.
 */
using UnityEngine;
using UnityAndroid;

public class ShowAds : MonoBehaviour
{
	public bool isMainMenu;
	private MobilecoreAndroid mMobilecoreAndroid;

	void Start ()
	{
		if (isMainMenu) {
			if (PlayerPrefs.GetInt ("cMainMenu_Ads") == 1) {
				ShowGameOverAdds ();
				PlayerPrefs.SetInt ("cMainMenu_Ads", 0);
			} else {
				ShowGameOverAdds ();
			}
		}
	}

	void ShowGameOverAdds ()
	{
		if (mMobilecoreAndroid == null)
			mMobilecoreAndroid = new MobilecoreAndroid ("YOUR_MOBILECORE_DEV_HASH", 1, gameObject);
		mMobilecoreAndroid.ShowOfferwall ();

	}

	void ShowExitAds ()
	{
		mMobilecoreAndroid.ShowOfferwall ();
		
	}

	void CloseBanners ()
	{

	}
}
