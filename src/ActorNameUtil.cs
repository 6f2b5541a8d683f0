/*
 * Turns an ActorType into the player-facing name by looking up a fixed localization key through
 * Localization.instance, so names follow the active language. The lookup runs on every call, and
 * nothing is cached here.
 */
using UnityEngine;
using System.Xml.Serialization;

public static class ActorNameUtil 
{
	#region GetActorName

	/// <summary>
	/// Returns the localized name for the listed actor types and an empty string for any other
	/// value, such as an integer cast to ActorType that matches no case.
	/// </summary>
	public static string GetActorName(ActorType type)
	{
		// Each case returns immediately, so there is no fall-through; most keys are ActorName
		// followed by the member name.
		switch(type){			
			case ActorType.Baboon: return Localization.instance.Get("ActorNameBaboon");
			case ActorType.Bomb: return Localization.instance.Get("ActorNameBomb");
			case ActorType.BombOnChain: return Localization.instance.Get("ActorNameBombOnChain");
			case ActorType.BombOrbit: return Localization.instance.Get("ActorNameBombOrbit");
			case ActorType.BombTranslate: return Localization.instance.Get("ActorNameBombTranslate");
			// The key for Cannon is ActorNameBombCannon rather than the member name, so keep this
			// pairing when editing localization data.
			case ActorType.Cannon: return Localization.instance.Get("ActorNameBombCannon");
			case ActorType.CoinCollector: return Localization.instance.Get("ActorNameCoinCollector");
			case ActorType.Crate: return Localization.instance.Get("ActorNameCrate");
			case ActorType.Exit: return Localization.instance.Get("ActorNameExit");
			case ActorType.ExploadableBarrel: return Localization.instance.Get("ActorNameExploadableBarrel");
			case ActorType.ExplodingPlant: return Localization.instance.Get("ActorNameExplodingPlant");
			case ActorType.FireWall: return Localization.instance.Get("ActorNameFireWall");
			case ActorType.FlipTile: return Localization.instance.Get("ActorNameFlipTile");
			case ActorType.Mage: return Localization.instance.Get("ActorNameMage");
			// None is localized too instead of returning empty, so callers get whatever text the
			// data holds for it.
			case ActorType.None: return Localization.instance.Get("ActorNameNone");
			case ActorType.PressurePad: return Localization.instance.Get("ActorNamePressurePad");
			case ActorType.Projectile: return Localization.instance.Get("ActorNameProjectile");
			case ActorType.ShakingCactus: return Localization.instance.Get("ActorNameShakingCactus");
			case ActorType.Shield: return Localization.instance.Get("ActorNameShield");
			case ActorType.ShieldBomb: return Localization.instance.Get("ActorNameShieldBomb");
			case ActorType.ShieldBombProjectile: return Localization.instance.Get("ActorNameShieldBombProjectile");
			case ActorType.ShieldProjectile: return Localization.instance.Get("ActorNameShieldProjectile");
			case ActorType.SmashableBarrel: return Localization.instance.Get("ActorNameSmashableBarrel");
			case ActorType.Splat: return Localization.instance.Get("ActorNameSplat");
			case ActorType.Static: return Localization.instance.Get("ActorNameStatic");
			case ActorType.StaticDoubleHit: return Localization.instance.Get("ActorNameStaticDoubleHit");
			case ActorType.TileSlide: return Localization.instance.Get("ActorNameTileSlide");
			case ActorType.TotemBlockSpiked: return Localization.instance.Get("ActorNameTotemBlockSpiked");
			case ActorType.TotemPilla: return Localization.instance.Get("ActorNameTotemPilla");
			case ActorType.TrapDoor: return Localization.instance.Get("ActorNameTrapDoor");
			case ActorType.TreasureChest: return Localization.instance.Get("ActorNameTreasureChest");
			case ActorType.VenusFlyTrap: return Localization.instance.Get("ActorNameVenusFlyTrap");
			case ActorType.Wall: return Localization.instance.Get("ActorNameWall");
		}
		// Reached only when no case matched; returning empty rather than throwing lets callers
		// show a blank label.
		return string.Empty;
	}
	
	#endregion	
}
