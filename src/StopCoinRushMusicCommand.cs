using UnityEngine;
/// <summary>
/// Stop the coin rush music and resume the game music.
/// </summary>
public class StopCoinRushMusicCommand : Command.ICommand 
{    
    public StopCoinRushMusicCommand()
    {
    }
    
    /// <summary>
    /// Gets or sets the model.
    /// </summary>
    /// <value>The model.</value>
	[IoC.Inject]
	public AudioModel model { private get; set; }

    /// <summary>
    /// Executes this instance.
    /// </summary>
    public void Execute()
    {
        // The implicit Unity bool test covers both a null reference and a destroyed source.
        if(model.coinRushMusic && model.coinRushMusic.isPlaying)
        {
            model.coinRushMusic.Stop();
        }

        // Game music is resumed even when no coin rush music was playing.
        Messenger.Broadcast("PLAY_GAME_MUSIC");
    }
}
