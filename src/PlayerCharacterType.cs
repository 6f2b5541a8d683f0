/// <summary>
/// The playable characters; erric is 0, so it is the default value.
/// </summary>
public enum PlayerCharacterType
{
	erric,
	bear,
	alice,
	wally,
	captinBeard,
	ricki,
	misa,
	tokenBear,
	bamboo,
	spark,
	pug,
	joey,
	mrCat,
	pearl,
	blossom,
	dragon,
	wolf
}
