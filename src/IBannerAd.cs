/*
 * Starts and stops a banner advert.
 */
using UnityEngine;

public interface IBannerAd {
	void StartAdBanner ();
	void StopAdBanner ();
}
