/*
 * Follows the same event-driven flow as PowerUpSingleUseAreaSkipCommand but covers 20 areas and
 * also sets ultraAreaSkip. Execute sets Time.timeScale to model.ultraAreaSkipTime, and it stays
 * there until the 21st END_AREA_MOVEMENT. That event restores 1.0, turns every flag off, shows the
 * pistol, unsubscribes and broadcasts POWER_UP_DEACTIVATE.
 */
using System.Collections;
using UnityEngine;
using IoC;
using Util.Time;

public class PowerUpSingleUseUltraAreaSkipCommand : Command.ICommand
{
	[Inject] public PowerUpModel model { private get; set;}
	[Inject] public ComboModel comboModel { private get; set; }
	[Inject] public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }
	[Inject] public AreaModel areaModel { private get; set; }

	/// <summary>
	/// Events 1 to 20 take the skip branch, and the 21st ends the power-up.
	/// </summary>
	private const int AREA_SKIP_AMOUNT = 20;

	private int areaCount = 0;

	public void Execute()
	{
		powerUpSingleUseModel.DecreaseSingleUseAmount(PowerUpSingleUse.UltraAreaSkip);
		// The scale holds for all 20 areas, and the WaitForSeconds in SkipAreaAfterMagic counts
		// scaled time: with a scale of 2 the 1.5-second wait lasts 0.75 real seconds.
		Time.timeScale = model.ultraAreaSkipTime;
		areaCount = 0;
		Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.PowerUpStart);
		Messenger.Broadcast(Events.HIDE_PISTOL);
		Messenger.AddListener(Events.END_AREA_MOVEMENT, SkipArea);
	}

	private void SkipArea()
	{
		areaCount ++;

		if (areaCount <= AREA_SKIP_AMOUNT)
		{
			model.areaSkip = PowerUpInUse.InUse;
			model.ultraAreaSkip = PowerUpInUse.InUse;
			model.coinMagnet = PowerUpInUse.InUse;
			model.enemiesDieOnOneHit = PowerUpInUse.InUse;
			model.destoryBombsAndShields = PowerUpInUse.InUse;

			if (areaModel.siegeArea)
			{
				// One kill short of killsNeededToEndArea, so the next kill reaches it.
				areaModel.areaCurrentKills = areaModel.killsNeededToEndArea - 1;
			}

			Messenger.Broadcast(Events.POWER_UP_DESTROY_BOMB_AND_SHIELD_START);
			Coroutiner.StartCoroutine(StartSkipArea());
		}
		else
		{
			Time.timeScale = 1.0f;

			model.areaSkip = PowerUpInUse.NotInUse;
			model.ultraAreaSkip = PowerUpInUse.NotInUse;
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
	    // A warp area gets the animation but no clearing and no combo change.
	    if (!areaModel.warpArea)
	    {
	        yield return new WaitForSeconds(1.5f);
	
	        Messenger.Broadcast(Events.AREA_SKIP_REMOVE_ALL_ACTORS);
	        Messenger.Broadcast(Events.DESTROY_ALL_ENEMY_PROJECTILES);
	        Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.WitchDoctorDisappear);
	        comboModel.SetCombo(6);
	        Messenger.Broadcast(Events.TOUCH_ENDED);
	    }
    }
}
