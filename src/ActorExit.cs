/// <summary>
/// The exit of an exit area, which the covered pressure pads or the flipped tiles open.
/// </summary>
public class ActorExit : ActorBase
{
}
