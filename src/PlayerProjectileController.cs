/*
 * On injection, sets up the projectile catalogue, then sets the default projectile type. It reuses
 * one CreateProjectileCommand for each ACTOR_TARGETED message, setting its target before Execute.
 * TOUCH_ENDED arms FireProjectileCommand, whose Update is driven from Tick.
 */
using IoC;

public class PlayerProjectileController : IInitialize, ITickable
{
  [IoC.Inject] public Command.ICommandFactory commandFactory{ private get; set; } 
	
	private CreateProjectileCommand createProjectileCommand;
	private FireProjectileCommand fireProjectileCommand;

	public PlayerProjectileController()
	{
	}
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		Command.ICommand command;

		command = commandFactory.Build<SetUpPlayerProjectilesCommand>();
		command.Execute();

		command = commandFactory.Build<SetDefaultProjectileTypeCommand>();
		command.Execute();
		
		createProjectileCommand = commandFactory.Build<CreateProjectileCommand>();
		Messenger.AddListener<ActorTargeted>("ACTOR_TARGETED", CreateProjectile);

		fireProjectileCommand = commandFactory.Build<FireProjectileCommand>();
		Messenger.AddListener("TOUCH_ENDED", fireProjectileCommand.Execute );
	}

	private void CreateProjectile( ActorTargeted actorTargeted )
	{	
		createProjectileCommand.actorTargeted = actorTargeted;
		createProjectileCommand.Execute();
	}

	public void Tick(float delta)
	{
		fireProjectileCommand.Update();
	}
}
