using Services.PermanentData;

/// <summary>
/// The prefs of a plain Android device: they are all on the device already, so there is nothing to
/// load after sign-in.
/// </summary>
public class PlayerPrefsDefaultAndroid : IPlayerPrefs
{
	public void Load()
	{
	}
}
