using UnityEngine;
/// <summary>
/// Pause the game music.
/// </summary>
public class PauseGameMusicCommand : Command.ICommand 
{    
    public PauseGameMusicCommand()
    {
    }

    /// <summary>
    /// Gets or sets the object pool model.
    /// </summary>
    /// <value>The object pool model.</value>
	[IoC.Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }
    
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
        AudioSource source = model.gameMusic;

        // The game music source is read without a null check, so this expects game music to have
        // been created first.
        if(source.isPlaying)
        {
            source.Pause();
        }

        AudioSource coinRushMusic = model.coinRushMusic;

        // Coin rush music may never have been created, so it is checked for null.
        if(coinRushMusic != null)
        {
            if(coinRushMusic.isPlaying)
            {
                coinRushMusic.Pause();
            }
        }
    }
}
