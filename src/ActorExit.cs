/// <summary>
/// The exit of an exit area, which the covered pressure pads or the flipped tiles open. It cannot be
/// targeted; once it is open (EXIT_END) the player goes through it, which counts as the area's
/// kill.
/// </summary>
public class ActorExit : ActorBase
{
	public override void Init()
	{
		base.Init();
		touched = true;
		dropCoin = true;
		Messenger.AddListener("EXIT_END", PlayerDestroyedActor);
	}

	public override void DestroyActor()
	{
		if (!destroy)
		{
			Messenger.RemoveListener("EXIT_END", PlayerDestroyedActor);
		}
		base.DestroyActor();
	}
}
