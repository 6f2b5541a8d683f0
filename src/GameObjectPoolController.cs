/*
 * Fills the object pool for the game scene and wires later, event-driven pool updates. After
 * injection it runs each Add command to register entries and then calls BuildObjectPool, so every
 * entry from that sequence is present before the build. Ground templates are added only when
 * GENERATE_GROUND_TEMPLATES fires, and the GROUND_TEMPLATES_POOLED broadcast that follows triggers
 * the enemy and enemy projectile swap commands; GENERATE_UPDATED_GROUND_TEMPLATES runs a ground
 * template swap command.
 */
using IoC;

public class GameObjectPoolController : IInitialize
{
	/// <summary>
	/// Kept so each GENERATE_GROUND_TEMPLATES event reuses one built command, changing only its
	/// groundTemplates before executing.
	/// </summary>
	private AddGroundTemplatesToObjectPoolCommand addGroundTemplatesToObjectPoolCommand;
	
	public GameObjectPoolController()
	{
		
	}
	
	[Inject]
    public Command.ICommandFactory commandFactory { private get; set; }
    
   	[Inject]
   	public ObjectPoolModel model {private get;set;}

	/// <summary>
	/// Runs once injection has set commandFactory and model, both of which BuildCommands needs.
	/// </summary>
	public void OnInject ()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		// Each command is built by the factory, which supplies its injected models, and executed
		// at once; entries reach the model in this order.
		Command.ICommand enemyCommand = commandFactory.Build<AddEnemiesToObjectPoolCommand>();
		enemyCommand.Execute();
		
		Command.ICommand actorsCommand = commandFactory.Build<AddActorsToObjectPoolCommand>();
		actorsCommand.Execute();
		
		Command.ICommand bossessCommand = commandFactory.Build<AddBossessToObjectPoolCommand>();
		bossessCommand.Execute();
		
		Command.ICommand bombsCommand = commandFactory.Build<AddBombsToObjectPoolCommand>();
		bombsCommand.Execute();
		
		Command.ICommand projectilePlayerCommand = commandFactory.Build<AddPlayerProjectilesToObjetPoolCommand>();
		projectilePlayerCommand.Execute();
		
		Command.ICommand projectilePlayerSmokeCommand = commandFactory.Build<AddPlayerProjectileSmokeEffectsToObjectPoolCommand>();
		projectilePlayerSmokeCommand.Execute();
		
		Command.ICommand projectileEnemyCommand = commandFactory.Build<AddEnemyProjectilesToObjectPoolCommand>();
		projectileEnemyCommand.Execute();
		
		Command.ICommand coinCommand = commandFactory.Build<AddCoinsToObjectPoolCommand>();
		coinCommand.Execute();

		Command.ICommand uiCommand = commandFactory.Build<AddUIToObjectPoolCommand>();
		uiCommand.Execute();
		
		Command.ICommand powerUpCommand = commandFactory.Build<AddPowerUpsToObjectPoolCommand>();
		powerUpCommand.Execute();
		
		Command.ICommand effectCommand = commandFactory.Build<AddEffectsToObjectPoolCommand>();
		effectCommand.Execute();
		
		Command.ICommand audioEffectCommand = commandFactory.Build<AddAudioEffectsToObjectPoolCommand>();
		audioEffectCommand.Execute();
		
		Command.ICommand musicCommand = commandFactory.Build<AddMusicToObjectPoolCommand>();
		musicCommand.Execute();
		
		Command.ICommand environmentCommand = commandFactory.Build<AddEnvionmentToObjectPoolCommand>();
		environmentCommand.Execute();
		
		//Load up ground templates when on demand
		addGroundTemplatesToObjectPoolCommand = commandFactory.Build<AddGroundTemplatesToObjectPoolCommand>();
		
		// The handler takes the template set from the event and hands it on through
		// AddGroundTemplates.
		Messenger.AddListener<GroundTemplates>("GENERATE_GROUND_TEMPLATES", AddGroundTemplates);
		
		
		//Update pool size by swapping out the amoungt of ground templates
		Command.ICommand updatedGroundTempaltesCommand = commandFactory.Build<SwapGroundTemplatesInObjectPoolCommand>();
		// The swap commands are built once and their Execute methods registered as handlers, so
		// each event reuses the same instance.
		Messenger.AddListener("GENERATE_UPDATED_GROUND_TEMPLATES", updatedGroundTempaltesCommand.Execute);
		
		//Update pool size by swipping out enemies
		Command.ICommand enemiesCommand = commandFactory.Build<SwapEnemiesInObjectPoolCommand>();
		// This listener and the next both wait for the broadcast at the end of the ground
		// templates command, which comes after its pool update.
		Messenger.AddListener("GROUND_TEMPLATES_POOLED", enemiesCommand.Execute);
		
		//Update pool size by swipping out enemy projectiles
		Command.ICommand enemyProjectilesCommand = commandFactory.Build<SwapEnemyProjectilesInObjectPoolCommand>();
		Messenger.AddListener("GROUND_TEMPLATES_POOLED", enemyProjectilesCommand.Execute);
		
		
		// The build runs after all immediate Add commands; the listeners above act only on later
		// events.
		model.BuildObjectPool();
	}
	
	/// <summary>
	/// The property must be set before Execute, because that command builds its folder path from
	/// it.
	/// </summary>
	private void AddGroundTemplates(GroundTemplates groundTemplates)
	{
		addGroundTemplatesToObjectPoolCommand.groundTemplates = groundTemplates;
		addGroundTemplatesToObjectPoolCommand.Execute();
	}

}
