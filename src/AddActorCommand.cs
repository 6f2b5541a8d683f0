/*
 * Picks one ActorData at random from a stepped list of actor sets, chosen by how many areas have
 * passed, then builds it with the factory, registers it with ActorModel under the current area and
 * announces it with ACTOR_ADDED.
 */
using Command;
using IoC;
using UnityEngine;

public class AddActorCommand : ICommand
{
    [Inject]
    public IActorFactory actorFactory { private get; set; }

    [Inject]
    public IGenerateAreaModel generateAreaModel { private get; set; }

    [Inject]
    public ActorModel model { private get; set; }

    public ActorLevelData actorLevelData { private get; set; }

    public void Execute()
    {
        if (actorLevelData.areaDataChangedByAreaStepper != null && actorLevelData.areaDataChangedByAreaStepper.Count > 0)
        {
            AddActorByAreaCount();
        }
    }

    private void AddActorByAreaCount()
    {
        System.Collections.Generic.List<AreaListData> listOfActorData = actorLevelData.areaDataChangedByAreaStepper;
        int areaCount = generateAreaModel.areaCounter - 1;
        int areaStepperRate = actorLevelData.elementAreaStepper;
        // Integer division picks the set: with areaCounter 7 and elementAreaStepper 3, areaCount
        // is 6 and the index is 2; with only two sets it is clamped to 1. An index of -1, from
        // areaCounter 0 with a stepper of 1, is raised to 0.
        int actorListRate = areaCount / areaStepperRate;

        if (actorListRate >= listOfActorData.Count)
        {
            actorListRate = listOfActorData.Count - 1;
        }

        actorListRate = actorListRate == -1 ? 0 : actorListRate;

        System.Collections.Generic.List<ActorData> actorDataList = listOfActorData[actorListRate].actorDataList;

        if (actorDataList.Count > 0)
        {
            // Random.Range with int bounds excludes the upper one, so any index 0..Count-1 can
            // come up.
            int rand1 = UnityEngine.Random.Range(0, actorDataList.Count);

            ActorData actorData = actorDataList[rand1];

            AddActor(actorData, actorLevelData.parent);
        }
    }

    private void AddActor(ActorData actorData, Transform parent)
    {
        GameObject area = generateAreaModel.currentArea.gameObject;

        if (actorData.parent == null)
        {
            actorData.parent = area.transform;
        }

        IActor actor = actorFactory.Create(actorData);

        model.AddActor(actor, area);

        Messenger.Broadcast<IActor, ActorData>("ACTOR_ADDED", actor, actorData);
    }
}
