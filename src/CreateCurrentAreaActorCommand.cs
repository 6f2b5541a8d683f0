/*
 * Requests an actor of the given type at a position in the current area unless the tile at that x
 * and z is in use, broadcasting CREATE_ACTOR with the current area as parent, which leads through
 * CreateActorCommand to AddActorCommand.
 */
using Command;
using IoC;
using UnityEngine;

public class CreateCurrentAreaActorCommand : ICommand
{
    [Inject]
    public IGenerateAreaModel generateAreaModel { private get; set; }

    [Inject]
    public TileGridModel tileGridModel { private get; set; }

    public ActorType actorType { private get; set; }

    public Vector3 position { private get; set; }

    public void Execute()
    {
        if (!tileGridModel.IsTileInUse(position.x, position.z))
        {
            CreateActor();
        }
    }

    private void CreateActor()
    {
        ActorData actorData = new ActorData();
        actorData.actorType = actorType;
        actorData.position = position;
        actorData.parent = generateAreaModel.currentArea;
        Messenger.Broadcast<ActorData>("CREATE_ACTOR", actorData);
    }
}
