// Stand-in for the AdColony SDK's video zone kinds, named by the game's build settings.
public enum ADCVideoZoneType
{
	None,
	Interstitial,
	V4VC
}
