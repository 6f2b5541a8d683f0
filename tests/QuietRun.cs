using System;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// A run whose first area after the warp is Area1, whose actors throw nothing, and where no
	/// count of kills ends the area, so the player stays there as long as a test waits.
	/// </summary>
	public abstract class QuietRun : GameSceneRun
	{
		/// <summary>Into the first area after the warp, once it has come alive; the run's first
		/// power-up, a coin magnet, lies in it.</summary>
		protected GameObject StartQuietRun(Action setUp = null)
		{
			StartRun(setUp);
			return IntoTheQuietArea();
		}

		/// <summary>From the run's start through the warp into the quiet area.</summary>
		protected GameObject IntoTheQuietArea()
		{
			IGenerateAreaModel areas = OnToTheWarp();
			areas.availableAreas.RemoveAll(area => area.gameObject.name != "Area1");
			Do("wait 9");
			Assert.Equal("Area1", areas.currentArea.gameObject.name);
			Assert.False(areas.movingArea);
			Build<AreaModel>().killsNeededToEndArea = 100;
			return areas.currentArea.gameObject;
		}

		/// <summary>What the host's show command prints.</summary>
		protected static string Shown()
		{
			return Host.GameHost.Show().Replace("\r", "");
		}
	}
}
