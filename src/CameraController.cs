/// <summary>
/// Camera controller.
/// </summary>
public class CameraController : IoC.IInitialize 
{	
	public CameraController()
	{
	}
	
	/// <summary>
	/// Gets or sets the command factory.
	/// </summary>
	/// <value>The command factory.</value>
	[IoC.Inject]
	public Command.ICommandFactory commandFactory { private get; set; }

	/// <summary>
	/// Raises the inject event.
	/// </summary>
	public void OnInject()
	{
		// BuildCommands needs the injected commandFactory, so it runs from OnInject rather than
		// the constructor, which would see it unset.
		BuildCommands();
	}			

	/// <summary>
	/// Builds the commands.
	/// </summary>
	private void BuildCommands()
	{
        // Each command is built once and its Execute subscribed directly, so a single instance
        // answers every broadcast of its message and keeps its fields between runs.
        Command.ICommand defaultCameraPositionCommand = commandFactory.Build<DefaultCameraPositionCommand>();
        Messenger.AddListener("SET_CAMERA_POSITION", defaultCameraPositionCommand.Execute);

        Command.ICommand cameraMoveCommand = commandFactory.Build<CameraMoveCommand>();
        Messenger.AddListener("MOVE_PLAYER", cameraMoveCommand.Execute);
        // Both movement messages share one CameraMoveCommand instance and so run the same zoom,
        // shift and zoom-back sequence.
        Messenger.AddListener("MOVE_PLAYER_TO_NEXT_AREA_CENTER",  cameraMoveCommand.Execute);

        Command.ICommand bossZoomCameraCommand = commandFactory.Build<BossZoomCameraCommand>();
        Messenger.AddListener("BOSS_ZOOM_CAMERA", bossZoomCameraCommand.Execute);

        Command.ICommand warpZoomInCameraCommand = commandFactory.Build<WarpZoomInCameraCommand>();
        Messenger.AddListener("WARP_ZOOM_CAMERA", warpZoomInCameraCommand.Execute);

        Command.ICommand introZoomCameraCommand = commandFactory.Build<IntroZoomCameraCommand>();
        Messenger.AddListener("INTRO_ZOOM_CAMERA", introZoomCameraCommand.Execute);
      
		Command.ICommand resolveWinConditionCommand = commandFactory.Build<WarpZoomOutCameraCommand>();
        // The warp zoom-out is triggered by the ground template swap finishing rather than by a
        // camera message.
        Messenger.AddListener("GROUND_TEMPLATE_SWAP_COMPLETE", resolveWinConditionCommand.Execute);
	}
}
