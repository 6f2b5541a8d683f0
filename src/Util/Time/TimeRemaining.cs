/*
 * Formats a countdown as whole days or as hours, minutes and seconds, and reads the current time
 * as seconds since 1970.
 */
using System;
using UnityEngine;

namespace Util.Time
{
	public static class TimeRemaining
	{
		public static string GetReadableTimeRemaining(long secondsRemaining, bool sevenDayLimit = false)
		{
			TimeSpan ts = TimeSpan.FromSeconds(secondsRemaining);

			if(ts.Days > 0)
			{
				// Days round up: 90000 seconds is 1 day and 1 hour, shown as 2 days, and the count
				// is capped at 7 when sevenDayLimit is set.
				int daysRemainingFinal = ts.Days + 1;

				if(daysRemainingFinal > 7 && sevenDayLimit)
				{
					daysRemainingFinal = 7;
				}

				string message = Localization.instance.Get("weeklyChallengeDays");
				return string.Format(message, daysRemainingFinal);
			}
					
			// Under a day, 3725 seconds gives "01 : 02 : 05".
			return string.Format(@"{0:00} : {1:00} : {2:00}", ts.Hours, ts.Minutes, ts.Seconds);
		}

		public static int CurrentTime()
		{
			System.TimeSpan timeSinceEpoch = System.DateTime.Now.Subtract (new System.DateTime(1970, 1, 1));
			return (int)timeSinceEpoch.TotalSeconds;
		}
	}
}
