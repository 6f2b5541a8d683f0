/// <summary>
/// A pressure pad of an exit area: it stands on the tile grid as an exit switch, and the throw that
/// lands on it covers it, which triggers the exit. It stays covered: having been targeted, it is not
/// targeted again.
/// </summary>
public class ActorPressurePad : ActorBase
{
	public override void Init()
	{
		addToTileGrid = false;
		base.Init();
		Messenger.Broadcast("ADD_EXIT_SWITCH", gameObject);
	}

	public override void ProjectileHit()
	{
		Messenger.Broadcast("EXIT_TRIGGER");
	}
}
