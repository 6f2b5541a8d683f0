using IoC;
using Util.Time;
using UnityEngine;

/// <summary>
/// Functions as the rate app model storing data of whether player pressed
/// rate app and last display rate app.
/// </summary>
public class RateAppModel
{
	#region Injected Dependencies
	
	/// <summary>
	/// The dependency injection for local permanent data.
	/// </summary>
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
	#endregion

	#region Getters/Setters

	/// <summary>
	/// Returns whether the player has clicked rate app; else false
	/// by default.
	/// </summary>
	public bool rateApp {
		get {
			return permanentDataService.rateApp;
		}

		set {
			permanentDataService.rateApp = value;
		}
	}

	/// <summary>
	/// Returns the last display of rate app; else 0 by default.
	/// </summary>
	public int lastDisplayRateApp {
		get {
			return permanentDataService.lastDisplayRateApp;
		}
		private set {
			permanentDataService.lastDisplayRateApp = value;
		}
	}

	#endregion

	#region Functions

	/// <summary>
	/// Determines whether to prompt rate app popup; currently only returns
	/// true if it's at least 48 hours since the rate app was last displayed.
	/// </summary>
	/// <returns><c>true</c> if this instance display rate app; otherwise,
	/// <c>false</c>.</returns>
	public bool DisplayRateApp() {
		// On a fresh save the last display is 0, so the gap is the whole current time and the
		// prompt shows.
		bool result = HoursSinceLastLoggedIn() >= 48;
		if (result) {
			// The display time is saved only when the prompt is allowed, starting the next 48 hour
			// wait.
			lastDisplayRateApp = TimeRemaining.CurrentTime();
		}
		return result;
	}
	
	/// <summary>
	/// Calculates in hours the time since the rate app was last displayed.
	/// </summary>
	/// <returns>
	/// The total hours value.
	/// </returns>
	private int HoursSinceLastLoggedIn() {
		int currentTime = TimeRemaining.CurrentTime();
		int currentTimeMinusLastLoggedIn = currentTime - lastDisplayRateApp;
		// The stored times are in seconds: 172800 seconds is 2880 minutes, which is 48 hours.
		int minutes = currentTimeMinusLastLoggedIn / 60;
		// Integer division rounds down, so 47 hours 59 minutes counts as 47 and does not show the
		// prompt.
		int hours = minutes / 60;
		return hours;
	}

	#endregion
}
