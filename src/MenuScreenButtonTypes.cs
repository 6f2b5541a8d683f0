/// <summary>
/// Menu buttons, which IPermanentDataService uses to read and set new-content markers one button at
/// a time.
/// </summary>
public enum MenuScreenButtonTypes
{
	DailyChallengev130,
	FreeCoins,
	PlayerCharactersV152,		
	CutlassV130,		
	Upgrades,		
	NewInUpdateV190,		
	TreasureV130,    
	QuestSetsV151,
	SlowDownPowerUpV150,
	ClearAreaPowerUpV150,
	UltraAreaSkipV162,		
	WeeklyScoreBoardV181,
	GunsV181,
	ProjectilesV181
}
