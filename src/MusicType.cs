/// <summary>
/// Two music tracks: GameMusic, which is the default, and CoinRushMusic.
/// </summary>
public enum MusicType
{
	GameMusic,
	CoinRushMusic
}
