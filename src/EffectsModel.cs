using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The one-shot effects playing in the area, which go back to the pool when the area changes, and
/// the looping effects, one of each type.
/// </summary>
public class EffectsModel
{
	private List<Effect> effects = new List<Effect>();

	private Dictionary<EffectType, GameObject> loopingEffects = new Dictionary<EffectType, GameObject>();

	public void AddEffect(Effect effect)
	{
		effects.Add(effect);
	}

	public List<Effect> GetAllEffects()
	{
		return effects;
	}

	public void ClearEffects()
	{
		effects.Clear();
	}

	public void AddLoopingEffect(EffectType effectType, GameObject effect)
	{
		loopingEffects[effectType] = effect;
	}

	public GameObject GetLoopingEffect(EffectType effectType)
	{
		GameObject effect;
		loopingEffects.TryGetValue(effectType, out effect);
		return effect;
	}

	public void RemoveLoopingEffect(EffectType effectType)
	{
		loopingEffects.Remove(effectType);
	}
}
