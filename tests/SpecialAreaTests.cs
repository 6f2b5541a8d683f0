/*
 * Drives a run into the special areas and checks them through the screen, the tile grid, the area
 * and difficulty models and the broadcast messages. The lists from Heard are taken before the
 * steps that should fill them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class SpecialAreaTests : SpecialAreaRun
	{
		/// <summary>Touches the open trap doors' pirates until the area has the kills given.</summary>
		private void KillTrapDoorPiratesUntil(int kills)
		{
			AreaModel area = Build<AreaModel>();
			for (int i = 0; i < 100 && area.areaCurrentKills < kills; i++)
			{
				if (Build<IGenerateAreaModel>().currentArea.GetComponentsInChildren<EnemyTrapDoor>(false).Any(door => door.trapdoor))
				{
					Do("tap EnemyTrapDoor");
				}
				Do("wait 0.2");
			}
		}

		/// <summary>How far a coconut thrown now flies in half a second; it is cleared then, as a
		/// boss clears the shots in flight.</summary>
		private float CoconutFlightInHalfASecond()
		{
			Messenger.Broadcast("ADD_ENEMY_PROJECTILE", EnemyProjectileType.Coconut, Build<IGenerateAreaModel>().currentArea.position + new Vector3(0f, 0f, 2f));
			GameObject coconut = Build<EnemyProjectilesModel>().GetAllProjectiles().Last();
			// The distance is taken over the half second after 1.5 s. A result of 1.5 means 3
			// units a second, and 2 means 4.
			Do("wait 1.5");
			Vector3 from = coconut.transform.position;
			Do("wait 0.5");
			Messenger.Broadcast("DESTROY_ALL_ENEMY_PROJECTILES");
			return (coconut.transform.position - from).magnitude;
		}

		[Fact]
		public void ASiegeAreaComesAtItsCountCountsDownItsKillsAndItsEndRaisesTheDifficultyTheActorsRead()
		{
			IGenerateAreaModel areas = StartRunInTheFirstArea();
			List<float> completed = Heard("SIEGE_AREA_COMPLETE");
			List<float> increased = Heard("INCREASE_DIFFICULTY");

			MoveOnToArea(areas, 7);
			Assert.Equal("SiegeArea1", areas.currentArea.name);
			Assert.Equal("Defeat 3 enemies!", Label("siegeAreaScreen", "siegeText"));
			Assert.Equal(1.5f, CoconutFlightInHalfASecond(), 2);
			Do("wait 0.7");
			Assert.Equal("3", Label("siegeAreaScreen", "siegeCounterText"));
			// Two of the three kills leave the counter at 3 − 2 = 1, and no completion has been
			// heard yet.
			KillTrapDoorPiratesUntil(2);
			Do("wait 0.1");
			Assert.Equal("1", Label("siegeAreaScreen", "siegeCounterText"));
			Assert.Empty(completed);

			KillTrapDoorPiratesUntil(3);
			Do("wait 0.1");
			Assert.Single(completed);
			// Right after the siege ends the difficulty is still 1. It becomes 2 only about 2 s
			// later, and the heard times agree to within a tenth.
			Assert.Equal(1, Build<DifficultyModel>().difficulty);
			Do("wait 2");
			Assert.Equal(2, Build<DifficultyModel>().difficulty);
			Assert.Equal(completed[0] + 2f, increased.Single(), 1);
			Do("wait 1.6");
			// About 3.6 s after the siege ends the run has left it, and coconuts fly faster at the
			// new difficulty.
			Assert.NotEqual("SiegeArea1", areas.currentArea.name);
			Assert.Equal(2f, CoconutFlightInHalfASecond(), 2);
		}

		[Fact]
		public void SiegeAreasComeEverySiegeAreaModAreasAndEachOneEndedRaisesTheDifficultyByOne()
		{
			IGenerateAreaModel areas = StartRunInTheFirstArea();
			List<float> increased = Heard("INCREASE_DIFFICULTY");
			MoveOnToArea(areas, 7);
			Assert.True(Build<AreaModel>().siegeArea);
			MoveOnToArea(areas, 8);
			Assert.False(Build<AreaModel>().siegeArea);
			// Areas 7 and 14 are sieges and 8 is not. Waiting 2 s after leaving 14 lets its
			// increase land, giving two increases and a difficulty of 3, up from 1.
			MoveOnToArea(areas, 14);
			Assert.True(Build<AreaModel>().siegeArea);
			MoveOnToArea(areas, 15);
			Do("wait 2");
			Assert.Equal(2, increased.Count);
			Assert.Equal(3, Build<DifficultyModel>().difficulty);
		}

		[Fact]
		public void AnExitAreasTilesTakeTheirGridPositionsAndItsPadAndFlipTileOpenTheExitThatEndsTheArea()
		{
			IGenerateAreaModel areas = StartRunInTheFirstArea();
			// No map piece to pick up over the flip tile.
			Build<DailyChallengeModel>().dailyChallenge = false;
			Assert.Contains(areas.availableAreas, area => area.name == "ExitArea");
			// With only the exit area left in the pool, area 3 is sure to be it.
			areas.availableAreas.RemoveAll(area => area.name != "ExitArea");
			List<float> phases = Heard("EXIT_PHASE");
			List<float> ends = Heard("EXIT_END");

			MoveOnToArea(areas, 3);
			Assert.Equal("ExitArea", areas.currentArea.name);
			TileGridModel grid = Build<TileGridModel>();
			Assert.True(grid.IsExitSwitch(-3f, -1f));
			Assert.True(grid.IsTileInUse(3f, -1f) && !grid.IsExitSwitch(3f, -1f));
			Assert.True(grid.IsTileInUse(-1f, 0f) && grid.IsTileInUse(0f, 0f) && grid.IsTileInUse(1f, 0f));
			Assert.False(grid.IsTileInUse(2f, 0f));
			GameObject exit = Engine.Find("Exit");

			// Two pad taps give a single exit phase, and the exit stays open with no kill counted.
			Do("tap PressurePad", "wait 0.6", "tap PressurePad", "wait 0.6");
			Assert.Single(phases);
			Assert.Empty(ends);
			Assert.True(exit.activeSelf);
			Assert.Equal(0, Build<AreaModel>().areaCurrentKills);

			// The flip tile ends the exit, hides it and counts as the area's one kill. After that
			// the run reaches area 4 within 4 s.
			Do("tap FlipTile", "wait 0.6");
			Assert.Single(ends);
			Assert.False(exit.activeSelf);
			Assert.Equal(1, Build<AreaModel>().areaCurrentKills);
			Do("wait 4");
			Assert.Equal(4, areas.areaCounter);
		}
	}
}
