/*
 * Attaches a looping effect to the player. It takes the pooled object for the type, parents it to
 * the player's transform at a small local offset, returns any earlier effect of the same type to
 * the pool and registers the new one. Only PowerUpEffect, SlowDownEffect and SmokeTrail have
 * objects; other types do nothing.
 */
using Command;
using IoC;
using UnityEngine;

public class PlayLoopingEffectOnPlayerCommand : ICommand
{
	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	[Inject]
	public EffectsModel effectsModel { private get; set; }

	[Inject]
	public PlayerModel playerModel { private get; set; }

	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	public EffectType effectType { private get; set; }

	public void Execute()
	{
		GameObject effect = GetEffect();

		if(effect)
		{
			effect.transform.parent = playerModel.playerTransform;
			UnityEngine.Vector3 position = new UnityEngine.Vector3(0, 0.075f, 0.1f);
			effect.transform.localPosition = position;
			// The old effect is removed after the new one is fetched and before it is registered,
			// so the new one takes the old entry's place for its type.
			RemovePreviousEffect();
			effectsModel.AddLoopingEffect(effectType, effect);
		}
	}

	private void RemovePreviousEffect()
	{
		GameObject prevEffect = effectsModel.GetLoopingEffect(effectType);

		if(prevEffect != null)
		{
			objectPoolModel.PoolObject(prevEffect, GetEffectName());
			effectsModel.RemoveLoopingEffect(effectType);
		}
	}

	/// <summary>
	/// SlowDownEffect has no name here, so an earlier effect of that type is pooled under a null
	/// type.
	/// </summary>
	private string GetEffectName()
	{
		switch(effectType)
		{
			case EffectType.PowerUpEffect:
				return "PowerUpEffect";
			case EffectType.SmokeTrail:
				return "PlayerCharacterSmokeTrail";
			default:
				return null;
		}
	}

	private GameObject GetEffect()
	{
		switch(effectType)
		{
			case EffectType.PowerUpEffect:
				return PooledObject("PowerUpEffect");
			case EffectType.SlowDownEffect:
				return PooledObject("TimeFreezeEffect");
			case EffectType.SmokeTrail:
				return PooledObject("PlayerCharacterSmokeTrail");
			default:
				return null;
		}
	}

	private GameObject PooledObject(string type)
	{
		return objectPoolModel.GetObjectForType(type, true);
	}
}
