using UnityEngine;

/// <summary>
/// A piece of the daily challenge's slide puzzle, on a 3 x 3 grid of cells centred on its area. A
/// touch slides it into the empty cell beside it, if there is one; once the puzzle is solved the
/// pieces sink into the ground.
/// </summary>
public class DailyChallengeSlidePiece : ActorBase
{
	/// <summary>
	/// The width of a cell of the grid.
	/// </summary>
	private const float CELL = 2f;

	public DailyChallengeModel dailyChallengeModel { private get; set; }

	/// <summary>
	/// The piece's number: its slot in the model and the index of the cell it belongs in.
	/// </summary>
	public int count { get; set; }

	/// <summary>
	/// The piece takes its slot in the model where it is placed; only a move is reported.
	/// </summary>
	public override void Init()
	{
		addToTileGrid = false;
		base.Init();
		Messenger.AddListener("DAILY_CHALLENGE_MOVE_TILES_DOWN", MoveTilesDown);
		dailyChallengeModel.dailyChallengePieces[count] = Piece();
	}

	public override void Touched(Vector3 hitPoint)
	{
		Vector2 cell = GridPosition();
		Vector2 empty = EmptyCell();
		if (Mathf.Abs(empty.x - cell.x) + Mathf.Abs(empty.y - cell.y) == 1)
		{
			transform.localPosition = new Vector3((empty.x - 1) * CELL, transform.localPosition.y, (1 - empty.y) * CELL);
			Messenger.Broadcast("DAILY_CHALLENGE_PIECE_MOVED", Piece());
		}
	}

	public override void DestroyActor()
	{
		if (!destroy)
		{
			Messenger.RemoveListener("DAILY_CHALLENGE_MOVE_TILES_DOWN", MoveTilesDown);
		}
		base.DestroyActor();
	}

	private DailyChallengePiece Piece()
	{
		DailyChallengePiece piece = new DailyChallengePiece();
		piece.piece = objectPoolName;
		piece.count = count;
		piece.gridPosition = GridPosition();
		piece.inUse = true;
		return piece;
	}

	/// <summary>
	/// Column 0 to 2 from left to right, row 0 to 2 from back to front.
	/// </summary>
	private Vector2 GridPosition()
	{
		Vector3 position = transform.localPosition;
		return new Vector2(Mathf.RoundToInt(position.x / CELL) + 1, 1 - Mathf.RoundToInt(position.z / CELL));
	}

	/// <summary>
	/// The one cell of the grid that no piece in use sits on.
	/// </summary>
	private Vector2 EmptyCell()
	{
		foreach (Vector2 cell in dailyChallengeModel.GetCompletePositions())
		{
			if (!dailyChallengeModel.dailyChallengePieces.Exists(piece => piece.inUse && piece.gridPosition == cell))
			{
				return cell;
			}
		}
		return GridPosition();
	}

	private void MoveTilesDown()
	{
		transform.localPosition -= new Vector3(0f, 1f, 0f);
	}
}
