/*
 * Stops a looping effect by pooling the object registered for its type under no type name, then
 * dropping its entry from EffectsModel.
 */
using Command;
using IoC;

public class StopLoopEffectCommand : ICommand
{
	[Inject]
	public EffectsModel effectsModel { private get; set; }

	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	public EffectType effectType { private get; set; }

	public void Execute()
	{
		UnityEngine.GameObject effect = effectsModel.GetLoopingEffect(effectType);
		objectPoolModel.PoolObject(effect, null);
		effectsModel.RemoveLoopingEffect(effectType);
	}
}
