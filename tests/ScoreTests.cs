/*
 * Checks how combos, kills and the multiplier power-up score, in a quiet run where each test
 * places its own actors with Create and taps or swipes them by name. Combo sizes heard on
 * SUCCESSFUL_COMBO go into a list, and floating label texts are read off the PopUpLabel objects.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class ScoreTests : QuietRun
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so each test starts with an empty list.
		/// </summary>
		private readonly List<int> combos = new List<int>();

		/// <summary>The texts the floating labels over the actors have shown; each shows a few
		/// frames before it goes back to the pool.</summary>
		private static IEnumerable<string> ScoreLabels()
		{
			// Labels are not filtered by whether they are active, so a text can still be read
			// after its label has gone back to the pool.
			return Engine.objects.Where(go => go.name == "PopUpLabel").Select(go => go.GetComponent<UILabel>().text);
		}

		private void HearCombos()
		{
			Messenger.AddListener<int>("SUCCESSFUL_COMBO", combos.Add);
		}

		[Fact]
		public void ASwipeOverSeveralActorsIsAComboThatPopsUpAndScoresAndTheBestScoreIsSaved()
		{
			StartQuietRun();
			HearCombos();
			ScoreModel score = Build<ScoreModel>();
			int before = score.score;
			Create(ActorType.Crate, -4f, -3f);
			Create(ActorType.SmashableBarrel, 4f, -3f);
			Create(ActorType.StaticDoubleHit, -3f, -2f);

			Do("swipe SmashableCrate Barrel EnemyStaticDouble");
			Assert.Equal(new[] { 3 }, combos);
			// A combo of 3 scores 5 per actor: 3 × 5 = 15, shown as "Good +15". The other 2 points
			// arrive half a second later, with "1" labels.
			Assert.Equal(before + 15, score.score);
			Assert.Contains("PopUpLabel: \"Good +15\"", Shown());

			Do("wait 0.5");
			Assert.Equal(before + 17, score.score);
			Assert.Contains("1", ScoreLabels());
			Assert.Equal(score.score, score.bestScore);
			int best = score.score;
			Do("quit");
			Start();
			Assert.Equal(best, Build<IPermanentDataService>().bestScore);
		}

		[Fact]
		public void AComboCountsTheActorsOfOneTouchLapsesWhenItEndsAndTakesNoMoreThanSix()
		{
			StartQuietRun();
			HearCombos();
			ComboModel combo = Build<ComboModel>();
			List<GameObject> targeted = new List<GameObject>();
			Messenger.AddListener<ActorTargeted>("ACTOR_TARGETED", t => targeted.Add(t.actor));
			Create(ActorType.StaticDoubleHit, -4f, -3f);
			Create(ActorType.StaticThreeHit, 4f, -3f);
			Create(ActorType.Baboon, -3f, -3f);
			Create(ActorType.TotemPilla, 3f, -3f);
			Create(ActorType.VenusFlyTrap, 0f, -3f);
			Create(ActorType.Crate, 1f, -3f);
			GameObject seventh = Engine.Find("ExplodingBarrel");

			// Two separate taps are two touches, so no combo is reported and the combo amount
			// stays 0.
			Do("tap EnemyStaticDouble", "tap EnemyStaticThreeHit");
			Assert.Empty(combos);
			Assert.Equal(0, combo.GetComboAmount());
			Do("wait 0.5");

			Do("swipe EnemyStaticDouble EnemyStaticThreeHit EnemyBaboon EnemyTotemPilla EnemyVenusFlyTrap SmashableCrate ExplodingBarrel");
			// A combo stops at six actors. The 2 earlier taps plus 6 swiped make 8 targets, and
			// the seventh, ExplodingBarrel, is never targeted. 6 × 5 = 30 gives "Perfect +30".
			Assert.Equal(new[] { 6 }, combos);
			Assert.Equal(8, targeted.Count);
			Assert.DoesNotContain(seventh, targeted);
			Assert.Contains("PopUpLabel: \"Perfect +30\"", Shown());
			Assert.Equal(1, combo.totalAmountOfMaxCombosInGameSession);
			Assert.Equal(1, combo.totalAmountOfMaxCombosInMission);
			Assert.Equal(0, combo.GetComboAmount());
			Assert.True(combo.canCombo);
		}

		[Fact]
		public void TheMultiplierPowerUpDoublesWhatKillsAndCombosScoreUntilItEnds()
		{
			StartQuietRun();
			ScoreModel score = Build<ScoreModel>();
			int before = score.score;
			Create(ActorType.Crate, -4f, -3f);
			Do("tap SmashableCrate", "wait 0.5");
			Assert.Equal(before + 1, score.score);

			Messenger.Broadcast("POWER_UP_COLLECTED", InGamePowerUpType.Mulitplier);
			Create(ActorType.SmashableBarrel, 4f, -3f);
			Create(ActorType.StaticDoubleHit, 3f, -2f);
			Do("swipe Barrel EnemyStaticDouble");
			// Under the multiplier, a swipe of two scores 2 × 5 × 2 = 20 ("OK +20"). With the
			// crate's 1 point that gives before + 21. The later kill points are doubled too,
			// giving 23 with "2" labels.
			Assert.Equal(before + 21, score.score);
			Assert.Contains("PopUpLabel: \"OK +20\"", Shown());
			Do("wait 0.5");
			Assert.Equal(before + 23, score.score);
			Assert.Contains("2", ScoreLabels());

			// Ten seconds end the multiplier, so a crate scores 1 again: 23 + 1 = 24.
			Do("wait 10");
			Assert.Equal(PowerUpInUse.NotInUse, Build<PowerUpModel>().multiplier);
			Create(ActorType.Crate, -4f, -3f);
			Do("tap SmashableCrate", "wait 0.5");
			Assert.Equal(before + 24, score.score);
		}
	}
}
