/// <summary>
/// Regular mystery box prizes: character tokens, CutlassPowerUp entries 2 to 5, and coin bundles.
/// </summary>
public enum MysteryBoxRegularType
{
	CharacterTokenCutlass,
	CharacterTokenBamboo,
	CutlassPowerUp2,
	CutlassPowerUp3,
	CutlassPowerUp4,
	CutlassPowerUp5,
	Coins250,
	Coins500,
	Coins1000,
	Coins1500
}
