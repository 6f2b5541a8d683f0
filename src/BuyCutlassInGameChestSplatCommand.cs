using Event = UIEventListener;
using UnityEngine;

/// <summary>
/// Counts chest splats and offers the cutlass on screen
/// </summary>
public class BuyCutlassInGameChestSplatCommand : Command.ICommand {
    public BuyCutlassInGameChestSplatCommand()
    {           
    }
    
    /// <summary>
    /// Gets or sets the buy currency in game model.
    /// </summary>
    /// <value>The buy buy currency in game model.</value>
    [IoC.Inject]
    public BuyCurrencyInGameModel buyCurrencyInGameModel { private get; set; }

    /// <summary>
    /// Gets or sets the player cutlass model.
    /// </summary>
    /// <value>The player cutlass model.</value>
    [IoC.Inject]
    public PlayerCutlassModel playerCutlassModel { private get; set; }
    
    /// <summary>
    /// Executes this instance.
    /// </summary>
    public void Execute()
    {   
        // The count is always incremented, even when the cutlass is already owned.
        buyCurrencyInGameModel.chestSplatCount += 1;
        
        // The offer is only shown while the Telescope cutlass is not owned.
        if (playerCutlassModel.DoesOwnCutlass(PlayerCutlassType.Telescope) == false)
        {
            // The offer fires on the 10th splat and then on every 100th: 10, 100, 200 and so on.
            if (buyCurrencyInGameModel.chestSplatCount == 10
                || buyCurrencyInGameModel.chestSplatCount % 100 == 0)
            {
                Messenger.Broadcast("BUY_CUTLASS_GAME_SCREEN");
            }
        }
    }
}
