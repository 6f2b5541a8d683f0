/*
 * An enemy projectile that keeps switching between a shielded bomb form and an exposed enemy form.
 * After Enable, DisappearAnimation waits a random time, attaches a pooled transformation effect
 * and plays looping audio. Disappear then, 2 s later, swaps the renderers, flips visible and
 * starts the cycle again. Touching the shield form ends the game, unless the
 * destroy-bombs-and-shields power-up is in use, in which case the touch destroys the projectile.
 * The shield shows a fire look normally and an ice/hammer look while that power-up runs, switched
 * by power-up events. DestroyActor unsubscribes, stops the audio and pools the effect.
 */
using UnityEngine;
using System.Collections;

public class EnemyWithShieldBombProjectile : EnemyProjectile
{
	private const string effectName = "TikiChangeStateEffect";
	
	/// <summary>
	/// When visible is true the enemy renderer shows and the shield is hidden; when false the
	/// shield form shows.
	/// </summary>
	private bool visible = false;
	private GameObject effect;
	public GameObject enemy;
	public GameObject shield;
	public GameObject flameEffect;
    public GameObject iceEffect;
    public Texture hammerTexture;
    public Texture fireTexture;
    /// <summary>
    /// This flag picks which of the two shield looks SetFlameEffect applies: fire when true,
    /// ice/hammer when false.
    /// </summary>
    private bool fireEffect = true;

	
	public PowerUpModel powerUpModel { private get; set; }
	public AreaModel areaModel { private get; set; }
	public float changeStateSpeed { private get; set; }
	
	public override void Init()
	{
		visible = false;
		dropCoin = false;
		shield.renderer.enabled = true;
		enemy.renderer.enabled = false;
        base.Init();
        Messenger.AddListener("POWER_UP_DESTROY_BOMB_AND_SHIELD_START", DisplayIceEffect);
        Messenger.AddListener("POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH", DisplayFireEffect);
        // The power-up state is read after the current frame ends, and the matching shield look is
        // applied then.
        Coroutiner.StartCoroutine(InitEndOfFrame());
	}

    IEnumerator InitEndOfFrame()
    {
        yield return new WaitForEndOfFrame();
        // SetFlameEffect changes only the effect object for the current look, so the old one is
        // switched off before fireEffect changes.
        SetFlameEffect(false);
        if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
        {
            fireEffect = false;
        }
        else
        {
            fireEffect = true;
        }
        SetFlameEffect(true);
    }
		
	public override void Enable()
	{
		StartCoroutine(DisappearAnimation());
        RemoveEndAreaListener();
	}
	
	IEnumerator DisappearAnimation()
    {
		// For example, a changeStateSpeed of 2 waits between 2 and 3 s.
		float random = Random.Range(changeStateSpeed, changeStateSpeed + 1.0f);
		yield return new WaitForSeconds(random);
		
		Vector3 position = new Vector3(0.6f, 0, 0);
		
		effect = ObjectPoolModel.instance.GetObjectForType(effectName, false);
		effect.transform.parent = this.transform;
		effect.transform.localPosition = position;
		effect.transform.localEulerAngles = Vector3.zero;
		Messenger.Broadcast<AudioType, GameObject>("PLAY_STOPPABLE_AUDIO", AudioType.TikiTransformationLava, gameObject);

		
		dropCoin = visible;
		
		StartCoroutine(Disappear());
	}
	
	IEnumerator Disappear()
	{
		yield return new WaitForSeconds(2.0f);
		
		PlayEffect(EffectType.TikiChangePoofEffect, this.transform.position);
		
		Messenger.Broadcast<GameObject>("STOP_AUDIO", this.gameObject);
		
		// visible still holds the old form here. Going from shield to enemy (false) hides the
		// shield and its effect; going from enemy back to shield turns them on again.
		shield.renderer.enabled = visible;
		enemy.renderer.enabled = !visible;
		SetFlameEffect(visible);
		visible = !visible;
		
		dropCoin = visible;
		
		// spin is set whenever the enemy form appears and is never cleared in this class.
		if (visible) {
			spin = true;
		}
		
		StartCoroutine(DisappearAnimation());
	}
	
	public override void Touched(Vector3 hitPoint)
	{
		if (!touched) {
			
			// Only the enemy form takes a normal touch. On the shield form, the power-up turns the
			// touch into a hammer hit; otherwise it is game over.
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
				
	            GameOver();
			}
		}
	}
    
    public override void ProjectileHit()
    {
        // An untouched projectile is destroyed by a hit when the enemy form shows or the power-up
        // is in use. Otherwise, when untouched, the hit does nothing.
        if (!touched)
        {
            if (enemy.renderer.enabled || powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
            {
                Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.MonkeyHit);
                base.ProjectileHit();
                return;
            }
        }

        // Once touched, the current form decides: the enemy form takes the hit, and the shield
        // form ends the game.
        if (touched)
        {
            if (visible)
            {
                Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.MonkeyHit);
                base.ProjectileHit();
            }
            else
            {
                GameOver();
            }
        }
    }
    
    void GameOver()
    {
        // Game over goes through only while the shield reference is present.
        if (shield != null)
        {
            Messenger.Broadcast("REDUCE_SCORE_NEEDED_TO_END_AREA");
            Messenger.Broadcast<GameOverReason>("GAME_OVER_HIT", GameOverReason.ShieldBomb);
            DestroyActor();
        }
    }

    void DisplayIceEffect()
    {
        SetFlameEffect(false);
        fireEffect = false;
        SetFlameEffect(true);
    }

    void DisplayFireEffect()
    {
        SetFlameEffect(false);
        fireEffect = true;
        SetFlameEffect(true);
    }

    void SetFlameEffect(bool value)
    {
        if (fireEffect && flameEffect != null)
        {
            flameEffect.SetActive(value);
            shield.renderer.material.mainTexture = fireTexture;
        }

        if (!fireEffect && iceEffect != null)
        {
            iceEffect.SetActive(value);
            shield.renderer.material.mainTexture = hammerTexture;
        }
    }

     public override void DestroyActor()
    {
        if (!destroy)
        {
            if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse && visible == false)
            {
                PlayEffect(EffectType.RockHitEffect, this.transform.position);
            }
            // Each listener is removed only while its event still has an entry in
            // Messenger.eventTable.
            if (Messenger.eventTable.ContainsKey("POWER_UP_DESTROY_BOMB_AND_SHIELD_START"))
            {
                Messenger.RemoveListener("POWER_UP_DESTROY_BOMB_AND_SHIELD_START", new Callback(DisplayIceEffect));
            }
            if (Messenger.eventTable.ContainsKey("POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH"))
            {
                Messenger.RemoveListener("POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH", new Callback(DisplayFireEffect));
            }
            
            Messenger.Broadcast<GameObject>("STOP_AUDIO", this.gameObject);
            
            // This hides whichever flame or ice effect the current look shows.
            SetFlameEffect(false);

            // The transformation effect goes back to the pool only if one was fetched and it is
            // still active.
            if (effect != null && effect.activeSelf) {
                ObjectPoolModel.instance.PoolObject(effect, effectName);
            }
            
            base.DestroyActor();
        }
    }	
}
