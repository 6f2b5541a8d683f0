/*
 * Spends one golden cutlass charge only when no power-up is in use and the count read beforehand
 * is above zero. It then broadcasts PLAYER_LOOK_AT_CENTER with 2 and POWER_UP_CUTLAS; otherwise
 * nothing happens.
 */
using IoC;

public class PowerUpSingleUseCutlassCommand : Command.ICommand
{
	[Inject] public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }
	[Inject] public PowerUpModel powerUpModel { private get; set; }

	public void Execute()
	{
		int goldenCutlassAmount = powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.Cutlas);

		if (!powerUpModel.IsPowerUpCurrentlyInUse() && goldenCutlassAmount > 0)
		{
			powerUpSingleUseModel.DecreaseSingleUseAmount(PowerUpSingleUse.Cutlas);
			Messenger.Broadcast<float>(Events.PLAYER_LOOK_AT_CENTER, 2f);
            Messenger.Broadcast(Events.POWER_UP_CUTLAS);
        }
	}
}
