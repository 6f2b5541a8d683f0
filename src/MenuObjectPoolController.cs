/*
 * Fills the object pool for menu scenes: after injection it registers the menu sound effects and
 * the music, then builds the pool with those entries.
 */
using IoC;

public class MenuObjectPoolController : IInitialize
{

	public MenuObjectPoolController()
	{
		
	}
	
	[Inject]
    public Command.ICommandFactory commandFactory { private get; set; }
	
	[Inject]
   	public ObjectPoolModel model {private get;set;}
	
	public void OnInject ()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		Command.ICommand audioEffectCommand = commandFactory.Build<AddMenuAudioEffectsToObjectPoolCommand>();
		audioEffectCommand.Execute();
		
		Command.ICommand musicCommand = commandFactory.Build<AddMusicToObjectPoolCommand>();
		musicCommand.Execute();

		model.BuildObjectPool();
	}

}
