/*
 * Wraps a single ActorData in an ActorLevelData with one set and a stepper of 1, then broadcasts
 * ADD_ACTOR; with one set and one entry, AddActorCommand's clamp and random pick both land on 0,
 * so exactly this actor is added.
 */
using System.Collections.Generic;
using Command;

public class CreateActorCommand : ICommand
{
    public ActorData actorData { private get; set; }

    public void Execute()
    {
        List<ActorData> actorDataList = new List<ActorData>();
        actorDataList.Add(actorData);

        AreaListData areaListData = new AreaListData();
        areaListData.actorDataList = actorDataList;

        List<AreaListData> listOfAreaListData = new List<AreaListData>();
        listOfAreaListData.Add(areaListData);

        ActorLevelData actorLevelData = new ActorLevelData();
        actorLevelData.elementAreaStepper = 1;
        actorLevelData.areaDataChangedByAreaStepper = listOfAreaListData;

        Messenger.Broadcast<ActorLevelData>("ADD_ACTOR", actorLevelData);
    }
}
