/*
 * Spends one ClearArea charge and, unlike the other area skips, runs SkipArea straight away inside
 * Execute as well as on END_AREA_MOVEMENT. With AREA_SKIP_AMOUNT 1, the immediate call sets
 * areaCount to 1 and turns on the clear-area, area-skip, coin-magnet, one-hit and bomb-and-shield
 * flags. The next END_AREA_MOVEMENT makes it 2, turns them off, unsubscribes and broadcasts
 * POWER_UP_DEACTIVATE. After a frame and 1.5 seconds, the current area's actors and enemy
 * projectiles are cleared and three lightning effects play around it.
 */
using System.Collections;
using UnityEngine;
using IoC;
using Util.Time;

public class PowerUpSingleUseClearCurrentAreaCommand : Command.ICommand
{
	[Inject] public PowerUpModel model { private get; set; }
	[Inject] public ComboModel comboModel { private get; set; }
	[Inject] public IGenerateAreaModel generateAreaModel { private get; set; }
	[Inject] public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }
	[Inject] public PlayerModel playerModel { private get; set; }
	[Inject] public AreaModel areaModel { private get; set; }

	private const int AREA_SKIP_AMOUNT = 1;
	
	/// <summary>
	/// The initial 1 is never read, because Execute sets areaCount to 0 before SkipArea first runs.
	/// </summary>
	private int areaCount = 1; 

	public void Execute()
	{
		powerUpSingleUseModel.DecreaseSingleUseAmount(PowerUpSingleUse.ClearArea);

		Messenger.Broadcast<float>(Events.PLAYER_LOOK_AT_CENTER, 2f);
		areaCount = 0;
		Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.PowerUpStart);
		Messenger.Broadcast(Events.HIDE_PISTOL);

		areaCount = 0;
		// Because the direct call below counts as area 1, the first END_AREA_MOVEMENT that follows
		// ends the power-up.
		Messenger.AddListener(Events.END_AREA_MOVEMENT, SkipArea);
		SkipArea();
	}

	private void SkipArea()
	{
		areaCount ++;
		if (areaCount <= AREA_SKIP_AMOUNT)
		{
			model.clearArea = PowerUpInUse.InUse;
			model.areaSkip = PowerUpInUse.InUse;
			model.coinMagnet = PowerUpInUse.InUse;
			model.enemiesDieOnOneHit = PowerUpInUse.InUse;
			model.destoryBombsAndShields = PowerUpInUse.InUse;

			if (areaModel.siegeArea)
			{
				areaModel.areaCurrentKills = areaModel.killsNeededToEndArea - 1;
			}

			Messenger.Broadcast(Events.POWER_UP_DESTROY_BOMB_AND_SHIELD_START);
			Coroutiner.StartCoroutine(StartSkipArea());
		}
		else
		{
			model.clearArea = PowerUpInUse.NotInUse;
			model.areaSkip = PowerUpInUse.NotInUse;
			model.coinMagnet = PowerUpInUse.NotInUse;
			model.enemiesDieOnOneHit = PowerUpInUse.NotInUse;
			model.destoryBombsAndShields = PowerUpInUse.NotInUse;

			Messenger.Broadcast(Events.POWER_UP_DESTROY_BOMB_AND_SHIELD_FINISH);

			Messenger.Broadcast(Events.SHOW_PISTOL);
			Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.PowerUpEnd);
			Messenger.RemoveListener(Events.END_AREA_MOVEMENT, SkipArea);
			Messenger.Broadcast(Events.POWER_UP_DEACTIVATE);
		}
    }

    private IEnumerator StartSkipArea()
    {
		yield return new WaitForEndOfFrame();
		Messenger.Broadcast<PlayerAnimation>(Events.PLAYER_ANIMATION, PlayerAnimation.GameMagic);
	    Coroutiner.StartCoroutine(SkipAreaAfterMagic());
    }

    private IEnumerator SkipAreaAfterMagic()
    {
		// There is no warp-area check here, so the actors are always cleared after 1.5 seconds.
		yield return new WaitForSeconds(1.5f);

	    Messenger.Broadcast(Events.AREA_SKIP_REMOVE_ALL_ACTORS);
	    Messenger.Broadcast(Events.DESTROY_ALL_ENEMY_PROJECTILES);
	    Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.WitchDoctorDisappear);

	    DisplayLightning();

	    comboModel.SetCombo(6);
	    Messenger.Broadcast(Events.TOUCH_ENDED);

    }

    /// <summary>
    /// Plays three lightning effects rotated 90 degrees about x, placed relative to the current
    /// area's z. For an area at z 100 they land at (0, 0, 101), (4, 0, 99) and (-4, 0, 98).
    /// </summary>
    private void DisplayLightning()
    {
	    float currentAreaTempZ = generateAreaModel.currentArea.transform.position.z;
	    Vector3 eulerRotation = new Vector3(90, 0, 0);
	    Vector3 position1 = new Vector3(0, 0, currentAreaTempZ + 1f);
	    Messenger.Broadcast<EffectType, Vector3, Vector3>(Events.PLAY_EFFECT_ROTATION, EffectType.LightningBoltEffect, position1, eulerRotation);

	    Vector3 position2 = new Vector3(4f, 0, currentAreaTempZ - 1f);
	    Messenger.Broadcast<EffectType, Vector3, Vector3>(Events.PLAY_EFFECT_ROTATION, EffectType.LightningBoltEffect, position2, eulerRotation);

	    Vector3 position3 = new Vector3(-4f, 0, currentAreaTempZ - 2f);
	    Messenger.Broadcast<EffectType, Vector3, Vector3>(Events.PLAY_EFFECT_ROTATION, EffectType.LightningBoltEffect, position3, eulerRotation);
    }
}
