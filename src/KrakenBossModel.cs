/*
 * Runs the kraken boss fight through three phases, each followed by an attack-boss state and
 * ending at Complete. Every assignment to state broadcasts BOSS_STATE_CHANGE. Hits needed,
 * projectile speed and target distance depend on the phase and drop to 0 elsewhere. A shuffled
 * three-slot order of kraken projectile types chooses which cannon's projectile is swapped for the
 * boss projectile in each phase.
 */
using System;
using UnityEngine;

public class KrakenBossModel
{	
	public int actorsRemaining;
	
	public readonly int attackBossStateTime = 10;
	
	/// <summary>
	/// The initial Complete state has no NextState transition, so the fight begins only when
	/// FirstPhase is assigned directly.
	/// </summary>
	private KrakenBossState _state = KrakenBossState.Complete;
	
	public readonly int bossActorHitsNeeed = 4;
	// randomize them to make it more interesting
	private EnemyProjectileType[] cannonProjectileFireOrder = new EnemyProjectileType[]{
		EnemyProjectileType.KrakenBossLeft,
		EnemyProjectileType.KrakenBossMiddle,
		EnemyProjectileType.KrakenBossRight
	};
	
	public KrakenBossModel()
	{
	}

	public KrakenBossState state
	{
		get
		{
			return _state;
		}
		set
		{
			_state = value;
			
			Messenger.Broadcast("BOSS_STATE_CHANGE");
		}
	}
	
	/// <summary>
	/// Complete matches no case, so calling this there changes nothing and broadcasts nothing.
	/// </summary>
	public void NextState ()
	{
		switch (state)
		{
		case KrakenBossState.FirstPhase:
			state = KrakenBossState.FirstAttackBoss;
			break;
		case KrakenBossState.FirstAttackBoss:
			state = KrakenBossState.SecondPhase;
			break;
		case KrakenBossState.SecondPhase:
			state = KrakenBossState.SecondAttackBoss;
			break;
		case KrakenBossState.SecondAttackBoss:
			state = KrakenBossState.ThirdPhase;
			break;
		case KrakenBossState.ThirdPhase:
			state = KrakenBossState.ThirdAttackBoss;
			break;
		case KrakenBossState.ThirdAttackBoss:
			state = KrakenBossState.Complete;
			break;
		}
	}
	
	/// <summary>
	/// Steps an attack-boss state back to its phase; in any other state nothing happens and no
	/// broadcast is sent.
	/// </summary>
	public void PreviousState()
	{
		switch (state)
		{
		case KrakenBossState.FirstAttackBoss:
			state = KrakenBossState.FirstPhase;
			break;
		case KrakenBossState.SecondAttackBoss:
			state = KrakenBossState.SecondPhase;
			break;
		case KrakenBossState.ThirdAttackBoss:
			state = KrakenBossState.ThirdPhase;
			break;
		}
	}
	
	/// <summary>
	/// Example: ThirdPhase needs 3 hits, with speed 5 and target distance 10.
	/// </summary>
	public int HitsNeeded ()
	{
		switch (state)
		{
			case KrakenBossState.FirstPhase: return 1;
			case KrakenBossState.SecondPhase: return 2;
			case KrakenBossState.ThirdPhase: return 3;
		}
		
		return 0;
	}
	
	public int ProjectileSpeed()
	{
		switch (state)
		{
			case KrakenBossState.FirstPhase: return 7;
			case KrakenBossState.SecondPhase: return 6;
			case KrakenBossState.ThirdPhase: return 5;
		}
		
		return 0;
	}
	
	public int KrakenBossProjectileTargetDistance()
	{
		switch (state)
		{
			case KrakenBossState.FirstPhase: return 20;
			case KrakenBossState.SecondPhase: return 15;
			case KrakenBossState.ThirdPhase: return 10;
		}
		
		return 0;
	}
	
	/// <summary>
	/// One phase behind GetProjectileType: ThirdPhase reads slot 1, which SecondPhase used, and
	/// Complete reads slot 2. FirstPhase and the attack states return None.
	/// </summary>
	public EnemyProjectileType GetCannonWhereBossProjectileSpawned()
	{
		if (state == KrakenBossState.SecondPhase)
		{
			return cannonProjectileFireOrder[0];
		}
		if (state == KrakenBossState.ThirdPhase)
		{
			return cannonProjectileFireOrder[1];
		}
		if (state == KrakenBossState.Complete)
		{
			return cannonProjectileFireOrder[2];
		}
		
		return EnemyProjectileType.None;
	}
	
	/// <summary>
	/// Swaps each slot i with a random slot in the range i to the last index, because the int form
	/// of Random.Range excludes its upper bound.
	/// </summary>
	public void ReshuffleBossProjectileKraken()
	{
		for (int i = 0; i < cannonProjectileFireOrder.Length; i++)
		{
			var tmp = cannonProjectileFireOrder[i];
			var r = UnityEngine.Random.Range(i, cannonProjectileFireOrder.Length);
			cannonProjectileFireOrder[i] = cannonProjectileFireOrder[r];
			cannonProjectileFireOrder[r] = tmp;
		}
	}
	
	
	/// <summary>
	/// Checks the passed state rather than the stored one; a type matching that phase's slot
	/// becomes KrakenBoss, and any other type passes through.
	/// </summary>
	public EnemyProjectileType GetProjectileType(
			EnemyProjectileType type,
			KrakenBossState state)
	{
		
		if (state == KrakenBossState.FirstPhase)
		{
			if (type == cannonProjectileFireOrder[0])
			{
				return EnemyProjectileType.KrakenBoss;
			}
		}
		else if (state == KrakenBossState.SecondPhase)
		{
			if(type == cannonProjectileFireOrder[1])
			{
				return EnemyProjectileType.KrakenBoss;
			}
		}
		else if (state == KrakenBossState.ThirdPhase)
		{
			if(type == cannonProjectileFireOrder[2])
			{
				return EnemyProjectileType.KrakenBoss;
			}
		}
		return type;
	}
}
