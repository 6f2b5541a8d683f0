/*
 * Wires mystery box commands to messenger notifications. END_GAME first runs the ultimate box
 * selection, which broadcasts CHECK_MYSTERY_BOX when no ultimate box is pending. That
 * notification, or buying a MysteryBox single-use power-up, runs the regular box selection.
 * Separate notifications award each box's prize.
 */
using IoC;
using UnityEngine;
using Command;

public class MysteryBoxController : IInitialize
{
	
	/// <summary>
	/// Kept as a field because PowerUpPurchased runs the same instance later.
	/// </summary>
	private Command.ICommand selectMysteryBoxPrizeCommand;

	[Inject]
	public ICommandFactory commandFactory { private get; set; }
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		// Ultimate Mystery Box
		Command.ICommand selectUltimateMysteryBoxPrizeCommand = commandFactory.Build<SelectUltimateMysteryBoxPrizeCommand>();
		Messenger.AddListener(Notifications.END_GAME, selectUltimateMysteryBoxPrizeCommand.Execute);
		Command.ICommand awardUltimateMysteryBoxPrizeCommand = commandFactory.Build<AwardUltimateMysteryBoxPrizeCommand>();
		Messenger.AddListener(Notifications.AWARD_ULTIMATE_MYSTERY_BOX_PRIZE, awardUltimateMysteryBoxPrizeCommand.Execute);

		// Mystery Box
		selectMysteryBoxPrizeCommand = commandFactory.Build<SelectMysteryBoxPrizeCommand>();
		Messenger.AddListener<InternalPaymentDetails>(Notifications.POWER_UP_SINGLE_USE_PURCHASED, PowerUpPurchased);
		Messenger.AddListener(Notifications.CHECK_MYSTERY_BOX, selectMysteryBoxPrizeCommand.Execute);

		Command.ICommand awardMysteryBoxPrizeCommand = commandFactory.Build<AwardMysteryBoxPrizeCommand>();
		Messenger.AddListener(Notifications.AWARD_MYSTERY_BOX_PRIZE, awardMysteryBoxPrizeCommand.Execute);
	}

	private void PowerUpPurchased(InternalPaymentDetails payment)
	{
		// payment.data is cast to PowerUpSingleUse, so this listener expects that payload for
		// every single-use purchase.
		PowerUpSingleUse powerUpBought = (PowerUpSingleUse)payment.data;
		if (powerUpBought == PowerUpSingleUse.MysteryBox)
		{
			selectMysteryBoxPrizeCommand.Execute();
		}
	}
}
