/*
 * Decides when a normal area is finished and runs the hand-over to the next one. Execute checks
 * the kill count and other model flags, or the forced flag, and then starts the EndArea coroutine.
 * EndArea broadcasts cleanup, generation and move messages, spaced by delays. The createNewArea
 * field and the movingArea flag block a second hand-over until EndArea has run to its end.
 */
using System.Collections;
using UnityEngine;

public class AreaCompleteCommand : Command.ICommand 
{
    [IoC.Inject] public AreaModel areaModel {private get; set;}
    [IoC.Inject] public PowerUpModel powerUpModel {private get; set;}
    [IoC.Inject] public EnemyProjectilesModel enemyProjectilesModel {private get; set;}
    [IoC.Inject] public PlayerProjectileModel playerProjectileModel {private get; set;}
    [IoC.Inject] public TutorialModel tutorialModel {private get; set;}
    [IoC.Inject] public IGenerateAreaModel generateAreaModel {private get; set;}
    [IoC.Inject] public IAnalytics analytics {private get; set;}

    /// <summary>
    /// Cleared when a hand-over starts and set again only at the end of EndArea, so Execute calls
    /// in the meantime do nothing unless forceAreaComplete is set.
    /// </summary>
    private bool createNewArea = true;

    public bool forceAreaComplete {private get; set;}

    public void Execute ()
    {   
        if ((areaModel.areaCurrentKills >= areaModel.killsNeededToEndArea && createNewArea && !tutorialModel.playTutorial &&
             enemyProjectilesModel.ProjectilesEmpty() && playerProjectileModel.ProjectilesAwaitingToHit() && 
             powerUpModel.coinArea == PowerUpInUse.NotInUse && !generateAreaModel.movingArea) || forceAreaComplete)
        {
            generateAreaModel.movingArea = true;
            createNewArea = false;
            areaModel.areasComplete++;
            areaModel.totalAreasGoneThroughInSession++;
            forceAreaComplete = false;

            Coroutiner.StartCoroutine(EndArea());
        }
    }

    private IEnumerator EndArea ()
    {
        yield return new WaitForEndOfFrame();
        analytics.LogEvent("AREA_COMPLETED");
        if (areaModel.siegeArea)
        {
            Messenger.Broadcast("SIEGE_AREA_COMPLETE");
        }
        Messenger.Broadcast("CLEAN_UP_AREA", AllowDropCoins.FALSE);
        Messenger.Broadcast("REMOVE_ALL_ITEM_FROM_GRID");
        
        yield return new WaitForSeconds (.5f);
        Messenger.Broadcast("GENERATE_NEW_AREA");
        
        yield return new WaitForSeconds(1f);
        Messenger.Broadcast("MOVE_TO_NEW_AREA");
        createNewArea = true;
    }

}
