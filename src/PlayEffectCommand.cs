/*
 * Plays one-shot effects. It takes the pooled object named for the effect type, applies an
 * optional rotation, parents the object to the given transform or to the current area, and moves
 * it to the world position. It then records the effect in EffectsModel so that
 * RemoveEffectsCommand can pool it later. A short list of effect types is dropped unless the
 * area-skip power-up is active. EffectDetails must be set before each Execute.
 */
using Command;
using IoC;
using UnityEngine;

public class PlayEffectCommand : ICommand
{
	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	[Inject]
	public EffectsModel effectsModel { private get; set; }

	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	[Inject]
	public PowerUpModel powerUpModel { private get; set; }

	public EffectDetails effectDetails { private get; set; }

	public void Execute()
	{
		bool playEffect = PlayEffect();

		if(playEffect)
		{
			GameObject effect = PooledObject(GetEffectName());

			if(effect != null)
			{
				// A zero vector means no rotation was passed, so the pooled object keeps its
				// current angles.
				if(effectDetails.rotation != new UnityEngine.Vector3())
				{
					effect.transform.eulerAngles = effectDetails.rotation;
				}

				if(effectDetails.parent == null)
				{
					effect.transform.parent = generateAreaModel.currentArea.transform;
				}
				else
				{
					effect.transform.parent = effectDetails.parent;
				}

				// Position is applied after parenting and in world space, so the effect lands at
				// the given point whatever its parent's transform is.
				effect.transform.position = effectDetails.position;

				Effect newEffect = new Effect();
				newEffect.effectObj = effect;
				// The name stored is the pool type, which is used when the effect is returned to
				// the pool.
				newEffect.name = GetEffectName();
				effectsModel.AddEffect(newEffect);
			}
		}
	}

	/// <summary>
	/// Returns false only while area skip is not in use and the type is one of the four below;
	/// every other type, and every type during area skip, plays. For example, EnemyDisappear is
	/// skipped with area skip off and plays with it on.
	/// </summary>
	private bool PlayEffect()
	{
		if(powerUpModel.areaSkip == PowerUpInUse.NotInUse)
		{
			if(
				effectDetails.effectType == EffectType.EnemyDisappear || 
				effectDetails.effectType == EffectType.RockHitEffect || 
				effectDetails.effectType == EffectType.Unknown || 
				effectDetails.effectType == EffectType.ExplodingBarrel)
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Maps each effect type to its pool type name; names need not match the enum, as BossHit
	/// shows, and a type with no case gives null.
	/// </summary>
	private string GetEffectName()
	{
		switch(effectDetails.effectType)
		{
			case EffectType.BarrelHit:
				return "BarrelHitEffect";
			case EffectType.BombPowerUpExplosion:
				return "PlayerBombExplosionEffect";
			case EffectType.EnemyHit:
				return "EnemyHitEffect";
			case EffectType.EnemyDisappear:
				return "EnemyDisappearEffect";
			case EffectType.EnemyMageChangePosition:
				return "EnemyMageChangePositionEffect";
			case EffectType.ExplodingBarrel:
				return "ExplodingBarrelEffect";
			case EffectType.CoinPickUpEffect:
				return "CoinPickUpEffect";
			case EffectType.ComboFirework:
				return "ComboFirework";
			case EffectType.RockHitEffect:
				return "RockHitEffect";
			case EffectType.StaticDoubleHitEffect:
				return "StaticDoubleHitEffect";
			case EffectType.TikiChangePoofEffect:
				return "TikiChangePoofEffect";
			case EffectType.ProjectileTornado:
				return "ProjectileTornado";
			case EffectType.CannonSmoke:
				return "CannonSmoke";
			case EffectType.CactusHit:
				return "CactusHit";
			case EffectType.TikiTotemSpikeHit:
				return "TikiTotemSpikeHit";
			case EffectType.PlayerCharacterCutlassSlash:
				return "PlayerCharacterCutlassSlash";
			case EffectType.CoconutExplodeLeft:
				return "CoconutExplodingLeft";
			case EffectType.CoconutExplodeRight:
				return "CoconutExplodingRight";
			case EffectType.BananaExplodingLeft:
				return "BananaExplodingLeft";
			case EffectType.BananaExplodingRight:
				return "BananaExplodingRight";
			case EffectType.OneHitExplode:
				return "OneHitExploding";
			case EffectType.EnemyProjectileHit:
				return "EnemyProjectileHit";
			case EffectType.AreaSkipEffect:
				return "AreaSkipEffect";
			case EffectType.BossDefeatEffect:
				return "BossDefeatEffect";
			case EffectType.BossHit:
				return "BossHitCorrectGreen";
			case EffectType.BossMiss:
				return "BossMissFailRed";
			case EffectType.CannonBossBarrelHitEffect:
				return "CannonBossBarrelHitEffect";
			case EffectType.LightningBoltEffect:
				return "LightningBolt";
			case EffectType.ClearAreaEffect:
				return "LightningStrikeEffect";
			case EffectType.PineappleTop:
				return "PineappleTop";
			case EffectType.PineappleBottom:
				return "PineappleBottom";
			case EffectType.OrangeLeft:
				return "OrangeLeft";
			case EffectType.OrangeRight:
				return "OrangeRight";
			case EffectType.SnowBallHitEffect:
				return "SnowBallHitEffect";
			default:
				return null;
		}
	}

	private GameObject PooledObject(string type)
	{
		return objectPoolModel.GetObjectForType(type, true);
	}
}
