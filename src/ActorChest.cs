/// <summary>
/// A treasure chest: hit open, it either gives out its coin or splats. With the telescope cutlass
/// the player sees which chests hold coins, so none splats.
/// </summary>
public class ActorChest : ActorBase
{
	public PlayerModel playerModel { private get; set; }

	public override void ProjectileHit()
	{
		if (destroy)
		{
			return;
		}
		bool splat = playerModel.playerCutlass.type != PlayerCutlassType.Telescope && UnityEngine.Random.Range(0, 2) == 0;
		dropCoin = !splat;
		Messenger.Broadcast("PLAY_AUDIO", splat ? AudioType.TreasureChestOpenNegative : AudioType.TreasureChestOpenPositive);
		if (splat)
		{
			Messenger.Broadcast("CHEST_SPLAT");
		}
		base.ProjectileHit();
	}
}
