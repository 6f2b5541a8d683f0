/*
 * Routes actor-related Messenger events to command objects. OnInject builds each command once
 * through the injected factory and registers a listener per event name, so commandFactory must be
 * set before OnInject runs. Each handler writes the event's payload into the properties of its
 * single, reused command instance and then calls Execute, so a command keeps the values of its
 * last call until the next event overwrites them. Events without a payload are bound straight to a
 * command's Execute.
 */
using IoC;

public class ActorController : IInitialize
{
    private CreateActorCommand createActorCommand;
    private CreateCurrentAreaActorCommand createCurrentAreaActorCommand;
    private AddActorCommand addActorCommand;
    private ActorTouchedCommand actorTouchedCommand;
    private ActorHitByProjectileCommand actorHitByProjectileCommand;
    private ActorsHitByExplodingHitCommand actorsHitByExplodingHitCommand;
    private RemoveEnemiesCommand removeEnemiesCommand;
    private RemoveAllPreviousActorsCommand removeAllPreviousActorsCommand;
    private ActorTypeDestroyedCommand actorTypeDestroyedCommand;
    private AreaSkipRemoveAllActorsCommand areaSkipRemoveAllActorsCommand;

    [Inject]
    public Command.ICommandFactory commandFactory { private get; set; }

    public void OnInject()
    {
        BuildCommands();
    }

    private void BuildCommands()
    {
        createActorCommand = commandFactory.Build<CreateActorCommand>();
        // CREATE_ACTOR and ADD_ACTOR form a chain: CreateActorCommand wraps one ActorData in an
        // ActorLevelData and broadcasts ADD_ACTOR, which reaches AddActor below.
        Messenger.AddListener<ActorData>("CREATE_ACTOR", CreateActor);

        createCurrentAreaActorCommand = commandFactory.Build<CreateCurrentAreaActorCommand>();
        Messenger.AddListener<ActorType, UnityEngine.Vector3>("CREATE_ACTOR_CURRENT_AREA", CreateActorCurrentArea);

        addActorCommand = commandFactory.Build<AddActorCommand>();
        Messenger.AddListener<ActorLevelData>("ADD_ACTOR", AddActor);

        actorTouchedCommand = commandFactory.Build<ActorTouchedCommand>();
        Messenger.AddListener<TouchedObject>("OBJECT_TOUCHED", ActorTouched);

        actorHitByProjectileCommand = commandFactory.Build<ActorHitByProjectileCommand>();
        Messenger.AddListener<UnityEngine.GameObject>("PROJECTILE_HIT", ProjectileHitActor);

        actorsHitByExplodingHitCommand = commandFactory.Build<ActorsHitByExplodingHitCommand>();
        Messenger.AddListener<UnityEngine.Vector3>("EXPLODING_HIT", ExplodingHit);

        removeEnemiesCommand = commandFactory.Build<RemoveEnemiesCommand>();
        Messenger.AddListener<AllowDropCoins>("CLEAN_UP_AREA", RemoveEnemies);
        // END_GAME calls Execute directly without setting allowDropCoins, so the command runs with
        // the value left by the last CLEAN_UP_AREA event, or false if none has arrived yet.
        Messenger.AddListener("END_GAME", removeEnemiesCommand.Execute);

        removeAllPreviousActorsCommand = commandFactory.Build<RemoveAllPreviousActorsCommand>();
        Messenger.AddListener("REMOVE_ALL_ACTORS", removeAllPreviousActorsCommand.Execute);

        actorTypeDestroyedCommand = commandFactory.Build<ActorTypeDestroyedCommand>();
        Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorTypeDestroyed);

        areaSkipRemoveAllActorsCommand = commandFactory.Build<AreaSkipRemoveAllActorsCommand>();
        Messenger.AddListener("AREA_SKIP_REMOVE_ALL_ACTORS", areaSkipRemoveAllActorsCommand.Execute);
    }

    private void CreateActor(ActorData actorData)
    {
        // The payload must be stored before Execute, because the command reads it from this
        // property rather than from a parameter.
        createActorCommand.actorData = actorData;
        createActorCommand.Execute();
    }

    private void CreateActorCurrentArea(ActorType actorType, UnityEngine.Vector3 position)
    {
        createCurrentAreaActorCommand.actorType = actorType;
        createCurrentAreaActorCommand.position = position;
        createCurrentAreaActorCommand.Execute();
    }

    private void AddActor(ActorLevelData actorLevelData)
    {
        addActorCommand.actorLevelData = actorLevelData;
        addActorCommand.Execute();
    }

    private void ActorTouched(TouchedObject touchedObject)
    {
        // TouchedObject is split into the hit object and the contact point, the two inputs
        // ActorTouchedCommand checks and passes on.
        actorTouchedCommand.actorObj = touchedObject.objectHit;
        actorTouchedCommand.hitPoint = touchedObject.point;
        actorTouchedCommand.Execute();
    }

    private void ProjectileHitActor(UnityEngine.GameObject actorObj)
    {
        actorHitByProjectileCommand.actorObj = actorObj;
        actorHitByProjectileCommand.Execute();
    }

    private void ExplodingHit(UnityEngine.Vector3 position)
    {
        actorsHitByExplodingHitCommand.position = position;
        actorsHitByExplodingHitCommand.Execute();
    }

    private void RemoveEnemies(AllowDropCoins allowDropCoins)
    {
        // Only AllowDropCoins.TRUE maps to true; every other enum value disables coin drops.
        bool allowDrop = allowDropCoins == AllowDropCoins.TRUE ? true : false;

        // The flag is written on every call because END_GAME reuses this same instance and reads
        // whatever was stored last.
        removeEnemiesCommand.allowDropCoins = allowDrop;
        removeEnemiesCommand.Execute();
    }

    private void ActorTypeDestroyed(ActorType actorType)
    {
        actorTypeDestroyedCommand.actorType = actorType;
        actorTypeDestroyedCommand.Execute();
    }
}
