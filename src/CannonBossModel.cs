/*
 * Runs a cannon boss fight as a state machine. It has three phases, each followed by an
 * attack-boss state, and ends at Complete; each assignment to state broadcasts BOSS_STATE_CHANGE.
 * Phase getters give hits needed, projectile speed and target distance, each 0 outside the three
 * phases. A three-slot fire order of cannon projectile types, reshuffled on demand, decides which
 * cannon's projectile becomes the boss projectile in each phase.
 */
using System;
using UnityEngine;

public class CannonBossModel
{
	public int actorsRemaining;
	
	public readonly int attackBossStateTime = 10;
	
	/// <summary>
	/// Starts at Complete, where NextState does nothing, so a caller must assign FirstPhase to
	/// begin the fight.
	/// </summary>
	private CannonBossState _state = CannonBossState.Complete;
	
	public readonly int bossActorHitsNeeed = 5;
	// randomize them to make it more interesting
	private EnemyProjectileType[] cannonProjectileFireOrder = new EnemyProjectileType[]{
		EnemyProjectileType.CoconutBossLeft,
		EnemyProjectileType.CoconutBossMiddle,
		EnemyProjectileType.CoconutBossRight
	};
	
	public CannonBossModel ()
	{	
	}
	
	public CannonBossState state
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
	/// From Complete, no case matches, so the state is not reassigned and nothing is broadcast.
	/// </summary>
	public void NextState ()
	{
		switch (state)
		{
			case CannonBossState.FirstPhase:
				state = CannonBossState.FirstAttackBoss;
				break;
			case CannonBossState.FirstAttackBoss:
				state = CannonBossState.SecondPhase;
				break;
			case CannonBossState.SecondPhase:
				state = CannonBossState.SecondAttackBoss;
				break;
			case CannonBossState.SecondAttackBoss:
				state = CannonBossState.ThirdPhase;
				break;
			case CannonBossState.ThirdPhase:
				state = CannonBossState.ThirdAttackBoss;
				break;
			case CannonBossState.ThirdAttackBoss:
				state = CannonBossState.Complete;
				break;
		}
	}
	
	/// <summary>
	/// Only attack-boss states step back to their phase; phases and Complete stay put without a
	/// broadcast.
	/// </summary>
	public void PreviousState()
	{
		switch (state)
		{
			case CannonBossState.FirstAttackBoss:
				state = CannonBossState.FirstPhase;
				break;
			case CannonBossState.SecondAttackBoss:
				state = CannonBossState.SecondPhase;
				break;
			case CannonBossState.ThirdAttackBoss:
				state = CannonBossState.ThirdPhase;
				break;
		}
	}
	
	/// <summary>
	/// Example: SecondPhase needs 2 hits, with speed 6 and target distance 15; later phases need
	/// more hits at shorter distance.
	/// </summary>
	public int HitsNeeded ()
	{
		switch (state)
		{
			case CannonBossState.FirstPhase: return 1;
			case CannonBossState.SecondPhase: return 2;
			case CannonBossState.ThirdPhase: return 3;
		}
		
		return 0;
	}
	
	public int ProjectileSpeed()
	{
		switch (state)
		{
			case CannonBossState.FirstPhase: return 7;
			case CannonBossState.SecondPhase: return 6;
			case CannonBossState.ThirdPhase: return 5;
		}
		
		return 0;
	}
	
	public int CannonBossProjectileTargetDistance()
	{
		switch (state)
		{
			case CannonBossState.FirstPhase: return 20;
			case CannonBossState.SecondPhase: return 15;
			case CannonBossState.ThirdPhase: return 10;
		}
		
		return 0;
	}
	
	/// <summary>
	/// Reads one slot behind GetProjectileType: SecondPhase reads slot 0, which FirstPhase used,
	/// and Complete reads slot 2; FirstPhase and the attack states give None.
	/// </summary>
	public EnemyProjectileType GetCannonWhereBossProjectileSpawned()
	{
		if (state == CannonBossState.SecondPhase)
		{
			return cannonProjectileFireOrder[0];
		}
		if (state == CannonBossState.ThirdPhase)
		{
			return cannonProjectileFireOrder[1];
		}
		if (state == CannonBossState.Complete)
		{
			return cannonProjectileFireOrder[2];
		}
		
		return EnemyProjectileType.None;
	}
	
	/// <summary>
	/// Fisher-Yates shuffle: the int overload of Random.Range excludes the maximum, so each slot i
	/// swaps with a random slot from i to 2, keeping all three types.
	/// </summary>
	public void ReshuffleBossProjectileCannon()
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
	/// Uses the state argument, not the model's state; only the type in that phase's slot becomes
	/// CannonBoss, and every other type is returned unchanged.
	/// </summary>
	public EnemyProjectileType GetProjectileType(EnemyProjectileType type, CannonBossState state)
	{
		
		if (state == CannonBossState.FirstPhase)
		{
			if (type == cannonProjectileFireOrder[0])
			{
				return EnemyProjectileType.CannonBoss;
			}
		}
		else if (state == CannonBossState.SecondPhase)
		{
			if(type == cannonProjectileFireOrder[1])
			{
				return EnemyProjectileType.CannonBoss;
			}
		}
		else if (state == CannonBossState.ThirdPhase)
		{
			if(type == cannonProjectileFireOrder[2])
			{
				return EnemyProjectileType.CannonBoss;
			}
		}
		return type;
	}
	
}
