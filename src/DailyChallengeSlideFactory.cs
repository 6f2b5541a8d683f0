/// <summary>
/// Builds a pooled slide piece of the daily challenge's puzzle.
/// </summary>
public class DailyChallengeSlideFactory : AbstractActorFactory, IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		return Init(Take<ActorBase>(actorData, "DailyChallengeSlidePiece1"));
	}
}
