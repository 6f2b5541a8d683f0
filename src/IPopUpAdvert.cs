/// <summary>
/// Shows an interstitial advert; OnBackPressed answers a back press with a bool.
/// </summary>
public interface IPopUpAdvert {
	void ShowInterstitial ();
	bool OnBackPressed ();	
}
