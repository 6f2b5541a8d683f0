namespace Services.PermanentData
{
	/// <summary>
	/// The platform's player prefs; Load brings in what the platform holds once the player signs in.
	/// </summary>
	public interface IPlayerPrefs
	{
		void Load();
	}
}
