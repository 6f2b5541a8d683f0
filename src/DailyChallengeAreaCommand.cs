/*
 * Starts a hand-over to the daily challenge area with no conditions. Execute marks the area as
 * moving and counts it. EndArea then cleans up with coin drops allowed, broadcasts generation of
 * the daily challenge area after half a second, and broadcasts the move one second later.
 */
using System.Collections;
using UnityEngine;

public class DailyChallengeAreaCommand : Command.ICommand 
{
    [IoC.Inject] public IGenerateAreaModel generateAreaModel {private get; set;}
    [IoC.Inject] public AreaModel areaModel {private get; set;}
    [IoC.Inject] public IAnalytics analytics {private get; set;}

    public void Execute ()
    {   
        generateAreaModel.movingArea = true;
        areaModel.totalAreasGoneThroughInSession++;
        Coroutiner.StartCoroutine(EndArea());
    }
    
    private IEnumerator EndArea ()
    {
        analytics.LogEvent("AREA_COMPLETED");
        analytics.LogEvent("DAILY_CHALLENGE_AREA");

        Messenger.Broadcast("CLEAN_UP_AREA", AllowDropCoins.TRUE);
        Messenger.Broadcast("REMOVE_ALL_ITEM_FROM_GRID");

        yield return new WaitForSeconds (.5f);
        Messenger.Broadcast("GENERATE_DAILY_CHALLENGE_AREA");

        yield return new WaitForSeconds(1f);
        Messenger.Broadcast("MOVE_TO_NEW_AREA");
    }

}
