/// <summary>
/// The eight ground templates; each ordinal matches the GroundTemplateSprites entry in the same
/// position.
/// </summary>
public enum GroundTemplates
{
	Jungle,
	Temple,
	PirateShip,
	MermaidLagoon,
	DragonBay,
	PirateTown,
	GhostShip,
	ArcticVillage
}
