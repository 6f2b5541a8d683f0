/*
 * Picks which power-up the next area will offer. On each DRAW_NEW_AREA it starts at most one
 * delayed pick, and only when no power-up is in use. After twelve seconds it checks again and
 * stores a weighted random type on the model. The roll is capped by powerUpSessionMax, so the
 * rarer types at the top of the table become reachable only as that maximum grows.
 */
using UnityEngine;
using System.Collections;
using Command;
using IoC;
using System;

public class WorkOutPowerUpForNextAreaCommand : ICommand
{	
	[Inject]
	public PowerUpModel powerUpModel { private get; set;}
	[Inject]
	public ActorModel actorModel { private get; set;}
	[Inject]
	public AreaModel areaModel { private get; set;}
	[Inject]
	public DailyChallengeModel dailyChallengeModel { private get; set;}
	[Inject]
	public WeeklyChallengeModel weeklyChallengeModel { private get; set;}
	
	/// <summary>
	/// Stops overlapping coroutines: it is cleared when one starts and set again when the wait
	/// ends.
	/// </summary>
	private bool newPowerUp = true;
	
	public WorkOutPowerUpForNextAreaCommand(){}
	
	public void Execute ()
	{
		if(this.newPowerUp && !this.powerUpModel.IsPowerUpCurrentlyInUse())
		{
			this.newPowerUp = false;
			Coroutiner.StartCoroutine(CreateNewPowerUp());
		}
	}
	
	// Continually reset for the next area
	// Ensure that the current power up is not in use before generation
	private IEnumerator CreateNewPowerUp()
	{
		yield return new WaitForSeconds(12.0f);
		
		// Reset before the in-use check, so a later area can try again even if this pick is
		// skipped.
		this.newPowerUp = true;
		
		if(!this.powerUpModel.IsPowerUpCurrentlyInUse())
		{
			// Generate power up!
			InGamePowerUpType powerUpType = GeneratePowerUp(this.powerUpModel.powerUpSessionMax);
			// If a power-up is in use at this point, nextAreaPowerUp keeps its previous value.
			this.powerUpModel.nextAreaPowerUp = powerUpType;
		}
	}
	
	private InGamePowerUpType GeneratePowerUp(float max)
	{
		// Example: with max 97.5 the roll never goes past the coin-area band. With 100, every band
		// can be hit.
		float powerUpValue = UnityEngine.Random.Range(0.0f, max);
		
		// Challenge tokens are tried before the table. Daily has a one-in-three chance, since the
		// int upper bound of Range is excluded, and weekly is then one in four.
		if(this.dailyChallengeModel.PowerUpDailyChallenge())
		{
			int dailyChallengeChange = UnityEngine.Random.Range(0, 3);
			if(dailyChallengeChange == 0)
			{
				return InGamePowerUpType.DailyChallenge;
			}
		}
		
		if(this.weeklyChallengeModel.GotDataFromBackend() &&
				!this.weeklyChallengeModel.CollectedAllTokens())
		{
			int weeklyChallengeChance = UnityEngine.Random.Range(0, 4);
			if(weeklyChallengeChance == 1)
			{
				return InGamePowerUpType.WeeklyChallenge;
			}
		}
		
		// 0-20 = coin magnet
		if(powerUpValue < 20f)
		{
			return InGamePowerUpType.CoinMagnet;
		}
		// 20-40 = mulitplier
		else if(powerUpValue >= 20f && powerUpValue < 40f)
		{
			return InGamePowerUpType.Mulitplier;
		}
		// 40-60 = enemies die in one hit
		else if(powerUpValue >= 40f && powerUpValue < 60f)
		{
			return InGamePowerUpType.EnemiesDieOnOneHit;
		}
		// 60-72.5 = player projectile bomb
		else if(powerUpValue >= 60f && powerUpValue < 72.5f)
		{
			return InGamePowerUpType.PlayerProjectileBomb;
		}
		// 72.5-85 = destroy bombs and shields
		else if(powerUpValue >= 72.5f && powerUpValue < 85f)
		{
			return InGamePowerUpType.DestroyBombAndShield;
		}
		// 85-97.5 = coin area
		else if(powerUpValue >= 85f && powerUpValue < 97.5f)
		{
			return InGamePowerUpType.CoinAreas;
		}
		// 97.5-98.7 = cutlass - kill all enemies
		else if(powerUpValue >= 97.5f && powerUpValue < 98.7f)
		{
			return InGamePowerUpType.Cutlass;
		}
		// 98.7-99.9 = mystery box - random credits
		else if(powerUpValue >= 98.7f && powerUpValue < 99.9f)
		{
			return InGamePowerUpType.MysteryBox;
		}
		// 99.9-100 = 1 ruby
		else if(powerUpValue > 99.9f && !this.powerUpModel.rubyCollectedInSession)
		{
			return InGamePowerUpType.Ruby;
		}
		
		// A roll that matches no band rolls again from the top, challenge chances included.
		// Examples are exactly 99.9, or the ruby band once a ruby has been collected.
		return GeneratePowerUp(max);
	}
}
