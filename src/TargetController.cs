/*
 * Owns the lifecycle of target markers. ACTOR_TARGETED creates one over the touched actor, and
 * DESTROY_TARGET removes the one tracking a given object. TOUCH_ENDED clears all actor markers,
 * and each tick moves and spins the markers. Commands are built once at injection and reused, with
 * inputs set before each run.
 */
using UnityEngine;
using Command;
using IoC;

public class TargetController : IInitialize, ITickable
{
    #region Commands
    private CreateTargetsCommand createTargetsCommand;
    private DestroyTargetCommand destroyTargetCommand;
    private ICommand moveTargetsCommand;
    #endregion

    #region Injection
    [Inject]
    public TargetModel model{ private get; set; }
    [Inject]
    public ICommandFactory commandFactory { private get; set; }
    #endregion
	
    #region Initialize

    public void OnInject()
    {
        BuildCommands();
    }

    private void BuildCommands()
    {
        createTargetsCommand = commandFactory.Build<CreateTargetsCommand>();
        Messenger.AddListener<ActorTargeted>(MessageName.ACTOR_TARGETED, CreateTarget);

        destroyTargetCommand = commandFactory.Build<DestroyTargetCommand>();
        Messenger.AddListener<GameObject>(MessageName.DESTROY_TARGET, DestroyTarget);

        ICommand destroyActorTargetsCommand = commandFactory.Build<DestroyActorTargetsCommand>();
        // Bound straight to Execute, since this command needs no per-call input.
        Messenger.AddListener(MessageName.TOUCH_ENDED, destroyActorTargetsCommand.Execute);

        moveTargetsCommand = commandFactory.Build<MoveTargetsCommand>();
    }
    #endregion
	
    #region Private Methods
	
    private void CreateTarget(ActorTargeted actorTargeted) 
    {
        createTargetsCommand.touchedTarget = actorTargeted.actor;
        createTargetsCommand.targetType = TargetType.Actor;
        // Both create and destroy use the "Target" pool key, the same key
        // DestroyActorTargetsCommand pools under.
        createTargetsCommand.targetFromObjectPool = "Target";
        createTargetsCommand.Execute();
    }

    private void DestroyTarget(GameObject target) 
    {
        destroyTargetCommand.objectTargeted = target;
        destroyTargetCommand.targetFromObjectPool = "Target";
        destroyTargetCommand.Execute();
    }
    #endregion

    #region Implement ITickable
    public void Tick(float delta)
    {
        // Until BuildCommands has run, the field is null and a tick does nothing.
        if (moveTargetsCommand != null)
        {
            moveTargetsCommand.Execute();
        }
    }
    #endregion
}
