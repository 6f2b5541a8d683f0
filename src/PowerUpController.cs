/*
 * Wires the power-up system to the message bus once injection completes. OnInject builds each
 * command through the factory and subscribes it to its trigger message, and Tick drives the timed
 * ones every frame. Commands that need an argument are reached through small handlers, which copy
 * the payload onto a kept command instance and then execute it. Eight commands are kept as
 * ICommandUpdate fields for Tick. The rest exist only as locals passed to AddListener.
 */
using Command;
using IoC;

public class PowerUpController : IInitialize, ITickable
{
	[Inject]
	public ICommandFactory commandFactory { private get; set;}
	
	/// <summary>
	/// Tick dereferences fields assigned here, so this must run before the first Tick.
	/// </summary>
	public void OnInject()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		// Area flow: END_AREA_MOVEMENT updates the session maximum used when rolling, and
		// DRAW_NEW_AREA may schedule the pick of the next power-up.
		ICommand sessionCommand = this.commandFactory.Build<PowerUpSessionMaxCommand>();
		Messenger.AddListener(Messages.END_AREA_MOVEMENT, sessionCommand.Execute);
		
		ICommand workForNextPowerUpCommand = this.commandFactory.Build<WorkOutPowerUpForNextAreaCommand>();
		Messenger.AddListener(Messages.DRAW_NEW_AREA, workForNextPowerUpCommand.Execute);
		
		ICommand addPowerUpCommand = this.commandFactory.Build<AddPowerUpIntoAreaCommand>();
		Messenger.AddListener(Messages.GENERATE_NEW_AREA, addPowerUpCommand.Execute);	
		
		// Pickup flow: POWER_UP_COLLECTED reaches PowerUpCollectedCommand, which broadcasts a
		// specific message, and the listeners subscribed below start the matching command.
		this.powerUpCollectedCommand = this.commandFactory.Build<PowerUpCollectedCommand>();
		Messenger.AddListener<InGamePowerUpType>(Messages.POWER_UP_COLLECTED, PowerUpCollected);
		
		this.upgradePowerUpCommand = this.commandFactory.Build<UpgradePowerUpCommand>();
		Messenger.AddListener<PowerUp>(Messages.POWER_UP_UPGRADE, UpgradePowerUp);
		
		this.addSingleUsePowerUpCommand = this.commandFactory.Build<AddSingleUsePowerUpCommand>();
		Messenger.AddListener<PowerUpSingleUse>(Messages.POWER_UP_SINGLE_USE_INCREASE, AddSingleUse);
		
		// Each timed power-up is a single kept instance. A repeat trigger while it runs calls
		// Execute again on the same object, which resets its timer and length.
		this.powerUpCutlasCommand = this.commandFactory.Build<PowerUpCutlasCommand>();
		Messenger.AddListener(Messages.POWER_UP_CUTLAS, this.powerUpCutlasCommand.Execute);
		
		ICommand powerUpMysteryBoxCommand = this.commandFactory.Build<PowerUpMysteryBoxCommand>();
		Messenger.AddListener(Messages.POWER_UP_MYSTERY_BOX, powerUpMysteryBoxCommand.Execute);

		ICommand powerUpRubyCommand = this.commandFactory.Build<PowerUpRubyCommand>();
		Messenger.AddListener(Messages.POWER_UP_RUBY, powerUpRubyCommand.Execute);
		
		this.powerUpCoinAreaCommand = this.commandFactory.Build<PowerUpCoinAreaCommand>();
		Messenger.AddListener(Messages.POWER_UP_COIN_AREA, this.powerUpCoinAreaCommand.Execute);
		
		this.powerUpCoinMagnetCommand = this.commandFactory.Build<PowerUpCoinMagnetCommand>();
		Messenger.AddListener(Messages.POWER_UP_COIN_MAGNET, this.powerUpCoinMagnetCommand.Execute);
		
		this.powerUpMultiplierCommand = this.commandFactory.Build<PowerUpMultiplierCommand>();
		Messenger.AddListener(Messages.POWER_UP_MULTIPLIER, this.powerUpMultiplierCommand.Execute);
		
		this.powerUpEnemiesDieOnOneHitCommand = this.commandFactory.Build<PowerUpEnemiesDieOnOneHitCommand>();
		Messenger.AddListener(Messages.POWER_UP_ENEMIES_DIE_ON_ONE_HIT, this.powerUpEnemiesDieOnOneHitCommand.Execute);
		
		this.powerUpDestroyBombAndShieldCommand = this.commandFactory.Build<PowerUpDestroyBombAndShieldCommand>();
		Messenger.AddListener(Messages.POWER_UP_DESTROY_BOMB_AND_SHIELD, this.powerUpDestroyBombAndShieldCommand.Execute);
		
		this.powerUpPlayerProjectileBombCommand = this.commandFactory.Build<PowerUpPlayerProjectileBombCommand>();
		Messenger.AddListener(Messages.POWER_UP_PLAYER_PROJECTILE_BOMB, this.powerUpPlayerProjectileBombCommand.Execute);
		
		// Single-use commands run once per message. Of these, only the slow-down command is kept
		// for Tick.
		ICommand powerUpSingleUseCutlasCommand = this.commandFactory.Build<PowerUpSingleUseCutlassCommand>();
		Messenger.AddListener(Messages.POWER_UP_SINGLE_USE_CUTLASS, powerUpSingleUseCutlasCommand.Execute);
		
		this.powerUpSingleUseSlowDownCommand = this.commandFactory.Build<PowerUpSingleUseSlowDownCommand>();
		Messenger.AddListener(Messages.POWER_UP_SINGLE_USE_SLOW_DOWN, this.powerUpSingleUseSlowDownCommand.Execute);
		
		ICommand powerUpSingleUseAreaSkipCommand = this.commandFactory.Build<PowerUpSingleUseAreaSkipCommand>();
		Messenger.AddListener(Messages.POWER_UP_SINGLE_USE_AREA_SKIP, powerUpSingleUseAreaSkipCommand.Execute);
		
		ICommand powerUpSingleUseUltraAreaSkipCommand = this.commandFactory.Build<PowerUpSingleUseUltraAreaSkipCommand>();
		Messenger.AddListener(Messages.POWER_UP_SINGLE_USE_ULTRA_AREA_SKIP, powerUpSingleUseUltraAreaSkipCommand.Execute);
		
		ICommand powerUpSingleUseScoreBonusCommand = this.commandFactory.Build<PowerUpSingleUseScoreBonusCommand>();
		Messenger.AddListener(Messages.POWER_UP_SINGLE_USE_SCORE_BONUS, powerUpSingleUseScoreBonusCommand.Execute);
		
		ICommand powerUpSingleUseClearCurrentAreaCommand = this.commandFactory.Build<PowerUpSingleUseClearCurrentAreaCommand>();
		Messenger.AddListener(Messages.POWER_UP_CLEAR_CURRENT_AREA, powerUpSingleUseClearCurrentAreaCommand.Execute);
	}
	
	private void UpgradePowerUp(PowerUp powerUp)
	{
		// The payload is copied onto the shared instance before Execute, because ICommand.Execute
		// takes no arguments.
		this.upgradePowerUpCommand.powerUp = powerUp;
		this.upgradePowerUpCommand.Execute();
	}
	
	private void AddSingleUse(PowerUpSingleUse singleUse)
	{
		this.addSingleUsePowerUpCommand.singleUse = singleUse;
		this.addSingleUsePowerUpCommand.Execute();
	}
	
	private void PowerUpCollected(InGamePowerUpType inGamePowerUpType)
	{
		this.powerUpCollectedCommand.inGamePowerUpType = inGamePowerUpType;
		this.powerUpCollectedCommand.Execute();
	}
	
	/// <summary>
	/// Kept as concrete types so the handlers above can set a property before executing.
	/// </summary>
	private PowerUpCollectedCommand powerUpCollectedCommand;
	private UpgradePowerUpCommand upgradePowerUpCommand;
	private AddSingleUsePowerUpCommand addSingleUsePowerUpCommand;
	
	/// <summary>
	/// Typed as ICommandUpdate because Tick needs only Update. Execute on the same objects is what
	/// the subscriptions above call.
	/// </summary>
	private ICommandUpdate powerUpCutlasCommand;
	private ICommandUpdate powerUpCoinAreaCommand;
	private ICommandUpdate powerUpCoinMagnetCommand;
	private ICommandUpdate powerUpMultiplierCommand;
	private ICommandUpdate powerUpEnemiesDieOnOneHitCommand;
	private ICommandUpdate powerUpDestroyBombAndShieldCommand;
	private ICommandUpdate powerUpPlayerProjectileBombCommand;
	private ICommandUpdate powerUpSingleUseSlowDownCommand;

	/// <summary>
	/// The AbstractPowerUpCommand subclasses measure time with Time.time, not with this delta, and
	/// their Update does nothing unless that power-up is running.
	/// </summary>
	public void Tick(float delta)
	{
		this.powerUpCutlasCommand.Update();
		this.powerUpCoinAreaCommand.Update();
		this.powerUpCoinMagnetCommand.Update();
		this.powerUpMultiplierCommand.Update();
		this.powerUpEnemiesDieOnOneHitCommand.Update();
		this.powerUpDestroyBombAndShieldCommand.Update();
		this.powerUpPlayerProjectileBombCommand.Update();
		this.powerUpSingleUseSlowDownCommand.Update();
	}
}
