/*
 * Plays a video advert and reports whether one is available.
 */
using UnityEngine;

public interface IWatchVideoAdvert  {
	void PlayVideo ();
	bool IsVideoAvailable ();
}
