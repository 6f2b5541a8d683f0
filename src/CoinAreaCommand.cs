/*
 * Execute acts only while the coin area power-up is in use. It then starts the EndArea coroutine,
 * which cleans up with coin drops allowed, builds a coin area filled with coins, and moves to it
 * over about 1.5 seconds. The createNewArea field and the movingArea flag keep a second hand-over
 * from starting before EndArea ends.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// While the coin area power-up is in use, ends the current area for a coin area, and that one for
/// a new one once all its coins are collected.
/// </summary>
public class CoinAreaCommand : Command.ICommand 
{
    [IoC.Inject] public AreaModel areaModel {private get; set;}
    [IoC.Inject] public CoinsModel coinsModel {private get; set;}
    [IoC.Inject] public PowerUpModel powerUpModel {private get; set;}
    [IoC.Inject] public IGenerateAreaModel generateAreaModel {private get; set;}
    [IoC.Inject] public IAnalytics analytics {private get; set;}

    private bool createNewArea = true;

    public void Execute ()
    {
        if (powerUpModel.coinArea == PowerUpInUse.InUse)
        {   if ((coinsModel.coinsCollectedInCoinArea == 0 || coinsModel.coinsCollectedInCoinArea >= areaModel.coinsNeededToEndCoinArea) && createNewArea && !generateAreaModel.movingArea)
            {
                generateAreaModel.movingArea = true;
                createNewArea = false;
                areaModel.totalAreasGoneThroughInSession++;
                coinsModel.coinsCollectedInCoinArea = 0;
                Coroutiner.StartCoroutine(EndArea());
            }
        }   
    }
    
    private IEnumerator EndArea ()
    {
        analytics.LogEvent("AREA_COMPLETED");
        analytics.LogEvent("COIN_AREA");

        Messenger.Broadcast("CLEAN_UP_AREA", AllowDropCoins.TRUE);
        Messenger.Broadcast("REMOVE_ALL_ITEM_FROM_GRID");

        yield return new WaitForSeconds (.5f);
        Messenger.Broadcast("GENERATE_COIN_AREA");
        Messenger.Broadcast("FILL_GRID_WITH_COINS");

        yield return new WaitForSeconds(1f);
        Messenger.Broadcast("MOVE_TO_NEW_AREA");
        createNewArea = true;
    }

}
