/// <summary>
/// Grand prize kinds; Coins100000 is the only entry, so it is also the default.
/// </summary>
public enum MysteryBoxGrandPrizeType
{
	Coins100000
}
