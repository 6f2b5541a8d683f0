/// <summary>
/// String keys for audio requests sent through the Messenger. They cover one-shot and stoppable
/// sounds and stopping them, playing, fading, pausing and stopping game, coin-rush and menu music,
/// and muting music or sound effects. Each value equals its constant's name.
/// </summary>
public class AudioMessage
{
	public const string PLAY_AUDIO = "PLAY_AUDIO";
	public const string PLAY_STOPPABLE_AUDIO = "PLAY_STOPPABLE_AUDIO";
	public const string STOP_AUDIO = "STOP_AUDIO";
	public const string PLAY_GAME_MUSIC = "PLAY_GAME_MUSIC";
	public const string PLAY_COIN_RUSH_MUSIC = "PLAY_COIN_RUSH_MUSIC";
	public const string STOP_COIN_RUSH_MUSIC = "STOP_COIN_RUSH_MUSIC";
	public const string FADE_IN_GAME_MUSIC = "FADE_IN_GAME_MUSIC";
	public const string PAUSE_GAME_MUSIC = "PAUSE_GAME_MUSIC";
	public const string PLAY_MENU_MUSIC = "PLAY_MENU_MUSIC";
	public const string PAUSE_MENU_MUSIC = "PAUSE_MENU_MUSIC";
	public const string STOP_MENU_MUSIC = "STOP_MENU_MUSIC";
	public const string MUTE_MUSIC = "MUTE_MUSIC";
	public const string MUTE_SOUND_EFFECTS = "MUTE_SOUND_EFFECTS";
}
