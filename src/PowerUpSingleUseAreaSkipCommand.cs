/*
 * Spends one AreaSkip charge, hides the pistol and subscribes SkipArea to END_AREA_MOVEMENT. Each
 * of the first five events turns on the area-skip, coin-magnet, one-hit and bomb-and-shield flags
 * and starts the magic animation, after which the area's actors and enemy projectiles are cleared.
 * The sixth event turns the flags off, shows the pistol, unsubscribes and broadcasts
 * POWER_UP_DEACTIVATE. areaCount is the only state carried between events.
 */
using UnityEngine;
using System.Collections;
using IoC;
using Util.Time;

public class PowerUpSingleUseAreaSkipCommand : Command.ICommand
{
	private const int AREA_SKIP_AMOUNT = 5;

	[Inject]
	public PowerUpModel model { private get; set;}

	[Inject]
	public ComboModel comboModel { private get; set; }

	[Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }

	[Inject]
	public AreaModel areaModel { private get; set; }

	private int areaCount = 0;

	public void Execute()
	{
		powerUpSingleUseModel.DecreaseSingleUseAmount(PowerUpSingleUse.AreaSkip);

		// Reset here so a reused command instance counts from zero again.
		areaCount = 0;
		Messenger.Broadcast<AudioType>(Events.PLAY_AUDIO, AudioType.PowerUpStart);
		Messenger.Broadcast(Events.HIDE_PISTOL);
		Messenger.AddListener(Events.END_AREA_MOVEMENT, SkipArea);
	}

	private void SkipArea()
	{
		areaCount ++;
		// With AREA_SKIP_AMOUNT 5, events 1 to 5 take this branch and event 6 ends the power-up.
		if (areaCount <= AREA_SKIP_AMOUNT)
		{
			model.areaSkip = PowerUpInUse.InUse;
			model.coinMagnet = PowerUpInUse.InUse;
			model.enemiesDieOnOneHit = PowerUpInUse.InUse;
			model.destoryBombsAndShields = PowerUpInUse.InUse;

			if (areaModel.siegeArea)
			{
				// One kill short of killsNeededToEndArea, so the next kill in a siege area reaches
				// it.
				areaModel.areaCurrentKills = areaModel.killsNeededToEndArea - 1;
			}

			Messenger.Broadcast(Events.POWER_UP_DESTROY_BOMB_AND_SHIELD_START);
			Coroutiner.StartCoroutine(StartSkipArea());
		}
		else
		{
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
        // The animation is broadcast only after the current frame has finished.
        yield return new WaitForEndOfFrame();
        Messenger.Broadcast<PlayerAnimation>(Events.PLAYER_ANIMATION, PlayerAnimation.GameMagic);
        Coroutiner.StartCoroutine(SkipAreaAfterMagic());
    }

    private IEnumerator SkipAreaAfterMagic()
    {
        // In a warp area nothing is cleared and the combo is left unchanged.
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
