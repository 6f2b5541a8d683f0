/*
 * A projectile that alternates between a shield form and an enemy form, with no bomb or flame
 * looks. Enable goes straight to Disappear, so the first swap to the enemy form comes after 2 s
 * with no transformation effect. Later swaps each follow DisappearAnimation's random wait, pooled
 * effect and sound. Touching the shield form does nothing unless the destroy-bombs-and-shields
 * power-up is in use, in which case it counts as a projectile hit.
 */
using UnityEngine;
using System.Collections;

public class EnemyWithShieldProjectile : EnemyProjectile
{
	private const string effectName = "TikiChangeStateEffect";

	public GameObject enemy;
	public GameObject shield;
	
	private bool visible = false;
	private GameObject effect;
	
	
	public PowerUpModel powerUpModel { private get; set; }
	public float changeStateSpeed { private get; set; }
	
	public override void Init()
	{
		visible = false;
		shield.renderer.enabled = true;
		enemy.renderer.enabled = false;
		base.Init();
	}
		
	public override void Enable()
	{

		RemoveEndAreaListener();
        
        // Starting with Disappear skips the random wait for the first change only.
        base.StartCoroutine(Disappear());
    }
	
	IEnumerator DisappearAnimation()
    {
		// For example, a changeStateSpeed of 1.5 waits between 1.5 and 2.5 s.
		float random = Random.Range(changeStateSpeed, changeStateSpeed + 1.0f);
		yield return new WaitForSeconds(random);
		
		Vector3 position = new Vector3(0.6f, 0, 0);
		
		effect = ObjectPoolModel.instance.GetObjectForType(effectName, false);
		effect.transform.parent = this.transform;
		effect.transform.localPosition = position;
		effect.transform.localEulerAngles = Vector3.zero;
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.TikiTransformation);
		
		StartCoroutine(Disappear());
	}
	
	IEnumerator Disappear()
	{
		yield return new WaitForSeconds(2.0f);
		
		PlayEffect(EffectType.TikiChangePoofEffect, this.transform.position);
		
		shield.renderer.enabled = visible;
		enemy.renderer.enabled = !visible;
		
		visible = !visible;
		
		// dropCoin follows visible, so it is true only in the enemy form.
		dropCoin = visible;			
		
		if (visible) {
			spin = true;
		}
		
		StartCoroutine(DisappearAnimation());
	}
	
	public override void Touched(Vector3 hitPoint)
	{
		if (!touched) {
			
			if (visible) {
				
				base.Touched(hitPoint);
				
			} else {
				
				if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
                {
					Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.RockHammerHit);
					Messenger.Broadcast<PlayerAnimation>("PLAYER_ANIMATION", PlayerAnimation.GameSlash);
					touched = true;
					base.ProjectileHit();
					return;
				}
				
				// Leaving touched false means later touches are checked again once the enemy form
				// appears.
				touched = false;
			}
		}
	}
	
	public override void DestroyActor()
    {
        Messenger.Broadcast<GameObject>("STOP_AUDIO", this.gameObject);
        
        // The pooled effect is returned only if one was fetched and is still active.
        if (effect != null && effect.activeSelf)
        {
            ObjectPoolModel.instance.PoolObject(effect, effectName);
        }
        
        base.DestroyActor();        
    }
}
