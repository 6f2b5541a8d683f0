using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// A run of the program into the game scene, as a player starts one from the menu.
	/// </summary>
	public abstract class GameSceneRun : GameRun
	{
		/// <summary>From the start through the title and the menu's play and start buttons, with
		/// the tutorial done and what the player had before (setUp), into the game scene's intro
		/// area, with the run's music playing as the countdown starts it (the high score banner
		/// pauses it).</summary>
		protected void StartRun(Action setUp = null)
		{
			Start();
			Build<TutorialModel>().playTutorial = false;
			setUp?.Invoke();
			Do("wait 3.1", "tap qqMobileButton", "wait 0.1", "tap closeButton", "wait 0.2");
			Do("tap startGameButton", "tap startGame", "wait 1");
			Assert.Equal("Game", Engine.loadedLevel);
		}

		/// <summary>Past the intro into the warp area, the run's first area, where the next ground
		/// template sets are offered.</summary>
		protected IGenerateAreaModel StartRunAtTheWarp()
		{
			StartRun();
			return OnToTheWarp();
		}

		/// <summary>From the run's start past the intro into the warp area.</summary>
		protected IGenerateAreaModel OnToTheWarp()
		{
			Do("wait 6");
			IGenerateAreaModel areas = Build<IGenerateAreaModel>();
			Assert.Equal("WarpArea", areas.currentArea.gameObject.name);
			return areas;
		}

		/// <summary>An actor of that kind made on that free tile of the current area, as the boss
		/// states make them.</summary>
		protected static GameObject Create(ActorType actorType, float x, float z)
		{
			Messenger.Broadcast("CREATE_ACTOR_CURRENT_AREA", actorType, new Vector3(x, 0f, z));
			IGenerateAreaModel areas = MonoInjection.container.Build<IGenerateAreaModel>();
			IActor actor = MonoInjection.container.Build<ActorModel>().GetAllActors(areas.currentArea.gameObject).Last();
			Assert.Equal(actorType, actor.actorType);
			return actor.GameObject;
		}
	}
}
