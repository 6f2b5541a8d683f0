/*
 * Timed slow-down power-up built on AbstractPowerUpCommand, reading shared power-up state through
 * the inherited model. Execute runs only when no power-up is in use and an icicle charge remains.
 * It spends the charge, sets game time scale and music pitch to powerUpModel.slowDownTime and
 * starts the looping effect before handing over to the base Execute. FinishPowerUp puts both back
 * to 1 and stops the effect before the base finish.
 */
using UnityEngine;
using IoC;
using Util.Time;

public class PowerUpSingleUseSlowDownCommand : AbstractPowerUpCommand
{
	[Inject] public AudioModel audioModel { private get; set; }
	[Inject] public PowerUpModel powerUpModel { private get; set; }
	[Inject] public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }
	[Inject] public PlayerModel playerModel { private get; set; }

	private const int HALF_LENGTH_OF_ITEM = 15;

	public override void Execute()
	{
		int icicleAmount = powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.SlowDown);

		if (!model.IsPowerUpCurrentlyInUse() && icicleAmount > 0)
		{
			powerUpSingleUseModel.DecreaseSingleUseAmount(PowerUpSingleUse.SlowDown);

			model.slowDown = PowerUpInUse.InUse;

			model.iconType = InGamePowerUpIcons.SLOW_DOWN;
			// Chained assignment sets Time.timeScale first and gives the same value to the music
			// pitch, so a slowDownTime of 0.5 halves both.
			audioModel.gameMusic.pitch = Time.timeScale = powerUpModel.slowDownTime;

			Messenger.Broadcast<EffectType>(Events.PLAY_LOOPING_EFFECT_ON_PLAYER, EffectType.SlowDownEffect);

            Messenger.Broadcast<float>(Events.PLAYER_LOOK_AT_CENTER, 2f);

			base.Execute();
		}
	}

    protected override void SetTime()
    {
        // The power-up length is set to 15 seconds.
        model.powerUpLengthInSeconds = HALF_LENGTH_OF_ITEM;
    }

    private void LookAtCenter()
    {
	    Vector3 playerPosition = playerModel.playerInGame.transform.position;
	
	    Vector3 position = new Vector3(playerPosition.x, playerPosition.y, playerPosition.z + 11f);
		Messenger.Broadcast<Vector3>(Events.PLAYER_LOOK_AT, position);
    }

	protected override void FinishPowerUp()
	{
		audioModel.gameMusic.pitch = Time.timeScale = 1f;
        Messenger.Broadcast<EffectType>(Events.STOP_LOOPING_EFFECT, EffectType.SlowDownEffect);

        model.slowDown = PowerUpInUse.NotInUse;

		base.FinishPowerUp();
	}
}
