/*
 * Starts runs into the game scene and checks how areas follow one another. The tests cover the
 * pools the run fills, where the player and camera move as areas end, how taps are limited to what
 * the camera shows, barrel blasts, and which actor kinds appear over many areas. They also check
 * the ground template swap at the warp and which area is generated at a given count. AreaAfter
 * drives the generator directly by setting areaCounter and broadcasting GENERATE_NEW_AREA, and it
 * relies on the generator adding one to the counter. SteppedEnemyAfter builds on it to read the
 * enemy that Area1 places at local x -2.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class GameSceneTests : GameSceneRun
	{
		[Fact]
		public void StartingARunFillsThePoolsAndPutsTheEquippedPlayerInTheIntroArea()
		{
			StartRun();
			Assert.Equal(GameScenes.Game, Build<SceneModel>().currentScene);
			// Both an enemy and a ground piece can be taken from the pools as soon as the run
			// starts.
			Assert.NotNull(ObjectPoolModel.instance.GetObjectForType("EnemyStatic", true));
			Assert.NotNull(ObjectPoolModel.instance.GetObjectForType("Ground01", true));
			IGenerateAreaModel areas = Build<IGenerateAreaModel>();
			Assert.Equal("IntroArea", areas.currentArea.gameObject.name);
			Assert.True(Build<AreaModel>().introArea);

			PlayerModel player = Build<PlayerModel>();
			Assert.True(player.playerInGame.activeInHierarchy);
			Assert.Same(areas.areaOutputObject.transform, player.playerTransform.parent);
			// Unity names an instantiated copy after its prefab plus "(Clone)", so a resource path
			// ending in "/X" gives "X(Clone)".
			Assert.Equal(player.playerCharacter.resource.Split('/').Last() + "(Clone)", player.playerInGame.name);
			PlayerCharacterObject character = player.playerInGame.GetComponent<PlayerCharacterObject>();
			Assert.Same(character.cutlassBody.transform, player.playerInGameCutlass.transform.parent);
			Assert.Same(character.pistol.transform, player.playerInGameGun.transform.parent);
			Assert.Same(character.pistolCork.transform, player.playerInGameProjectile.transform.parent);
		}

		[Fact]
		public void CompletingAnAreaMovesCameraAndPlayerToTheNextAreaAndPoolsThePreviousOne()
		{
			IGenerateAreaModel areas = StartRunAtTheWarp();
			Do("tap groundTemplateButton2", "wait 5");
			Transform first = areas.currentArea;
			GameObject firstGround = Build<GroundTemplatesModel>().currentAreaGroundTemplate;
			float cameraZ = Camera.main.transform.position.z;
			List<ActorLevelData> added = new List<ActorLevelData>();
			// Every ADD_ACTOR sent while the next area is set up is collected, to compare with
			// that area's actor data.
			Messenger.AddListener<ActorLevelData>("ADD_ACTOR", added.Add);

			// One kill does not end this area but the second does, so it needs two.
			Messenger.Broadcast("ENEMY_DESTROYED");
			Do("wait 1");
			Assert.Same(first, areas.currentArea);
			Messenger.Broadcast("ENEMY_DESTROYED");
			Do("wait 5");

			Transform next = areas.currentArea;
			Assert.NotSame(first, next);
			// Each area lies 11 units further along z and the camera moves the same distance; an
			// area at z 22 gives a next area at 33 with the player at 28.75.
			Assert.Equal(first.position.z + 11, next.position.z);
			Assert.Equal(cameraZ + 11, Camera.main.transform.position.z);
			PlayerModel player = Build<PlayerModel>();
			Assert.Equal(next.position.z - 4.25f, player.playerTransform.position.z);
			Assert.Equal(player.position, player.playerTransform.position);
			Assert.Equal(areas.GetAreaActorData(next), added);
			// The finished area and its ground are deactivated, and the ground goes back under the
			// pool container.
			Assert.False(first.gameObject.activeSelf);
			Assert.False(firstGround.activeSelf);
			Assert.Equal("ObjectPoolContainer", firstGround.transform.parent.name);
		}

		[Fact]
		public void ATouchReachesOnlyWhatTheCameraShowsSoTheNextAreasActorsWaitForTheCamera()
		{
			IGenerateAreaModel areas = StartRunAtTheWarp();
			Do("tap groundTemplateButton2", "wait 5");
			Transform first = areas.currentArea;
			// Two taps on the static enemy end the first area.
			Do("tap EnemyStatic", "wait 0.5", "tap EnemyStatic", "wait 0.8");
			Transform next = areas.currentArea;
			Assert.NotSame(first, next);
			ActorModel actors = Build<ActorModel>();
			GameObject waiting = actors.GetAllActors(next.gameObject).First().GameObject;
			Do("tap " + waiting.name);
			// A tap on an actor the camera does not show only prints a line and does nothing.
			Assert.Contains(waiting.name + " is not on screen", printed);

			Do("wait 4");
			Assert.True(waiting.activeSelf);
			AreaModel area = Build<AreaModel>();
			// Only active coin-dropping actors are tapped; First throws if none is left before the
			// kill count is reached.
			while (area.areaCurrentKills < area.killsNeededToEndArea)
			{
				IActor enemy = actors.GetAllActors(next.gameObject).First(actor => actor.GameObject.activeSelf && ((ActorBase)actor).dropCoin);
				Do("tap " + enemy.GameObject.name, "wait 0.5");
			}
			Do("wait 1.5");
			Assert.NotSame(next, areas.currentArea);
		}

		[Fact]
		public void Area1sExplodingBarrelBlastsThePirateBesideIt()
		{
			IGenerateAreaModel areas = StartRunAtTheWarp();
			Do("tap groundTemplateButton2", "wait 5");
			Assert.Equal("Area1", areas.currentArea.name);
			List<ActorType> destroyed = new List<ActorType>();
			Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", destroyed.Add);
			Do("tap ExplodingBarrel", "wait 0.5");
			// The barrel is destroyed first and then the pirate its blast reaches.
			Assert.Equal(new[] { ActorType.ExploadableBarrel, ActorType.Static }, destroyed);
		}

		[Fact]
		public void EveryKindOfActorButTheSlidePiecesComesInARunWithinItsFirst25Areas()
		{
			IGenerateAreaModel areas = StartRunAtTheWarp();
			HashSet<ActorType> met = new HashSet<ActorType>();
			Messenger.AddListener<IActor, ActorData>("ACTOR_ADDED", (actor, data) => met.Add(actor.actorType));
			AreaModel area = Build<AreaModel>();
			// Fifty steps bound the loop if areas stop advancing; a warp area is passed by
			// choosing a template, and any other area by broadcasting kills until enough.
			for (int i = 0; i < 50 && areas.areaCounter < 25; i++)
			{
				if (areas.currentArea.name == "WarpArea")
				{
					Do("tap groundTemplateButton2", "wait 5");
					continue;
				}
				while (area.areaCurrentKills < area.killsNeededToEndArea) Messenger.Broadcast("ENEMY_DESTROYED");
				Do("wait 4");
			}
			// Every other ActorType value must have been added at least once.
			ActorType[] notBuiltForAreas = { ActorType.None, ActorType.CannonBossCannon, ActorType.KrakenBossCannon, ActorType.TileSlide };
			Assert.Empty(System.Enum.GetValues<ActorType>().Except(notBuiltForAreas).Except(met));
		}

		[Fact]
		public void TheWarpSwapsTheGroundTemplateSetAndThePoolsWithIt()
		{
			IGenerateAreaModel areas = StartRunAtTheWarp();
			GroundTemplatesModel grounds = Build<GroundTemplatesModel>();
			// Writing the first offered set decides what groundTemplateButton1 picks, as the check
			// after the tap shows.
			grounds.GetNextAvailableGroundTemplates()[0] = GroundTemplates.GhostShip;
			GameObject warpGround = grounds.currentAreaGroundTemplate;
			GameObject pooledGround = ObjectPoolModel.instance.GetObjectForType("Ground01", true);
			GameObject pooledEnemy = ObjectPoolModel.instance.GetObjectForType("EnemyStatic", true);
			// One ground piece and one enemy are returned to the pool so the test can see that the
			// swap destroys pooled objects.
			ObjectPoolModel.instance.PoolObject(pooledGround);
			ObjectPoolModel.instance.PoolObject(pooledEnemy);

			Do("tap groundTemplateButton1", "wait 1");
			Assert.Equal(GroundTemplates.GhostShip, grounds.groundTemplates);
			// A destroyed Unity object compares equal to null through Unity's == operator while
			// the reference is still set, so Assert.Null would not pass here.
			Assert.True(warpGround == null);
			Assert.True(pooledGround == null);
			Assert.True(pooledEnemy == null);
			Assert.NotNull(grounds.currentAreaGroundTemplate);
			Assert.Same(areas.currentArea, grounds.currentAreaGroundTemplate.transform.parent);
			Assert.NotNull(ObjectPoolModel.instance.GetObjectForType("EnemyStatic", true));
			Do("wait 4");
			Assert.NotEqual("WarpArea", areas.currentArea.gameObject.name);
		}

		/// <summary>Generates the area after the given count, as the next area would be.</summary>
		private static AreaModel AreaAfter(IGenerateAreaModel areas, int count)
		{
			areas.areaCounter = count;
			Messenger.Broadcast("GENERATE_NEW_AREA");
			Assert.Equal(count + 1, areas.areaCounter);
			return MonoInjection.container.Build<AreaModel>();
		}

		/// <summary>The kind of Area1's stepped enemy (a bucket each three areas: static, double
		/// hit, three hits) when Area1 is the area after the given count.</summary>
		private static ActorType SteppedEnemyAfter(IGenerateAreaModel areas, int count)
		{
			AreaAfter(areas, count);
			// Area1's stepped enemy is its last actor at local x -2.
			return MonoInjection.container.Build<ActorModel>().GetAllActors(areas.currentArea.gameObject)
				.Last(actor => actor.GameObject.transform.localPosition.x == -2f).actorType;
		}

		[Fact]
		public void AnAreasActorsComeFromItsStepperBucketForTheAreaCountAndTheLastBucketStays()
		{
			IGenerateAreaModel areas = StartRunAtTheWarp();
			// With only Area1 left, every normal area generated is Area1.
			areas.availableAreas.RemoveAll(area => area.gameObject.name != "Area1");
			// Counts 2, 3, 7 and 32 give areas 3, 4, 8 and 33: the first three buckets, then the
			// last bucket held past its range.
			Assert.Equal(ActorType.Static, SteppedEnemyAfter(areas, 2));
			Assert.Equal(ActorType.StaticDoubleHit, SteppedEnemyAfter(areas, 3));
			Assert.Equal(ActorType.StaticThreeHit, SteppedEnemyAfter(areas, 7));
			Assert.Equal(ActorType.StaticThreeHit, SteppedEnemyAfter(areas, 32));
		}

		[Fact]
		public void SiegeWarpAndBossAreasComeAtTheirCounts()
		{
			IGenerateAreaModel areas = StartRunAtTheWarp();
			GroundTemplatesModel grounds = Build<GroundTemplatesModel>();
			grounds.groundTemplates = GroundTemplates.Jungle;

			// With the Jungle set, the area after 6 and after 13 is a siege area, after 9 a warp
			// and after 11 a normal area.
			Assert.True(AreaAfter(areas, 6).siegeArea);
			Assert.Equal("SiegeArea1", areas.currentArea.gameObject.name);
			Assert.True(AreaAfter(areas, 9).warpArea);
			Assert.Equal("WarpArea", areas.currentArea.gameObject.name);
			AreaModel area = AreaAfter(areas, 11);
			Assert.False(area.bossArea || area.siegeArea || area.warpArea);
			Assert.StartsWith("Area", areas.currentArea.gameObject.name);

			Assert.True(AreaAfter(areas, 13).siegeArea);
			grounds.groundTemplates = GroundTemplates.GhostShip;
			// With the ghost ship set, the area after 23 is not a boss area, while the area after
			// 11 is the Kraken boss.
			Assert.False(AreaAfter(areas, 23).bossArea);
			Assert.True(AreaAfter(areas, 11).bossArea);
			Assert.Equal("KrakenBossArea", areas.currentArea.gameObject.name);
		}
	}
}
