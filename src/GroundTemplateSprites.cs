/// <summary>
/// Sprite keys for the eight ground templates, declared in the same order as GroundTemplates, so
/// their ordinals match.
/// </summary>
public enum GroundTemplateSprites
{
	EN_Jungle,
	EN_Temple,
	EN_PirateShip,
	EN_MermaidLagoon,
	EN_DragonBay,
	EN_PirateTown,
	EN_GhostShip,
	EN_ArcticVillage
}
