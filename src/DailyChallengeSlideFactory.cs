using IoC;

/// <summary>
/// Builds a pooled slide piece of the daily challenge's puzzle. The area's slide actors take the
/// pieces in turn, from piece 1 to the last piece but one: the puzzle has a cell for each piece,
/// and one of them stays empty.
/// </summary>
public class DailyChallengeSlideFactory : AbstractActorFactory, IActorFactory
{
	[Inject]
	public DailyChallengeModel dailyChallengeModel { private get; set; }

	private int nextPiece;

	public IActor Create(ActorData actorData)
	{
		int count = nextPiece;
		nextPiece = (nextPiece + 1) % (dailyChallengeModel.dailyChallengePieces.Count - 1);
		DailyChallengeSlidePiece piece = Take<DailyChallengeSlidePiece>(actorData, "DailyChallengeSlidePiece" + (count + 1));
		piece.dailyChallengeModel = dailyChallengeModel;
		piece.count = count;
		return Init(piece);
	}
}
