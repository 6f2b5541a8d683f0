/*
 * Starts a looping effect at a world position under the current area and registers it in
 * EffectsModel by type; only PowerUpEffect has a pooled object, so any other type does nothing.
 */
using Command;
using IoC;
using UnityEngine;

public class PlayLoopingEffectCommand : ICommand
{
	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	[Inject]
	public EffectsModel effectsModel { private get; set; }

	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	public EffectType effectType { private get; set; }

	public UnityEngine.Vector3 position { private get; set; }

	public void Execute()
	{
		GameObject effect = GetEffect();

		if(effect != null)
		{
			// Position is set before parenting; assigning transform.parent keeps the world
			// position.
			effect.transform.position = position;
			effect.transform.parent = generateAreaModel.currentArea.transform;
			effectsModel.AddLoopingEffect(effectType, effect);
		}
	}

	private GameObject GetEffect()
	{
		switch(effectType)
		{
			case EffectType.PowerUpEffect:
				return objectPoolModel.GetObjectForType("PowerUpEffect", true);
			default:
				return null;
		}
	}
}
