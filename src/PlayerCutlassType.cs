/// <summary>
/// Cutlass types; Wooden is 0, so it is the default.
/// </summary>
public enum PlayerCutlassType
{
	Wooden,
	Steal,
	Candy,
	Samuri,
	Legend,
	Hammer,
	Ukelele,
	RollingPin,
	Telescope,
	Trident,
	FishingRod
}
