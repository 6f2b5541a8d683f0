/// <summary>
/// The goal kinds a mission can track. Several come in pairs with an InSession variant, and others
/// count purchases, tokens, upgrades, challenges and collections.
/// </summary>
public enum MissionTypes {
	ClearAreas,
	ClearAreasInSession,
	ActorType,
	ActorTypeInSession,
	MaxCombo,
	MaxComboInSession,
	CollectCoins,
	CollectCoinsInSession,
	Score,
	ScoreInSession,
	SpendCoins,
	PowerUp,
	PowerUpInSession,
	MysteryBoxPurchased,
	PlayGame,
	CharacterToken,
	CutlassToken,
	UpgradePowerUp,
	CompleteWeeklyChallenge,
	CompleteDailyChallenge,
	CollectPirates,
	CollectSwords,
	CollectTreasures
}
