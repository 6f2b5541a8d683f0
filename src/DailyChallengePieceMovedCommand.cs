/*
 * Records a moved puzzle piece in the model. When every in-use piece sits on its target grid
 * position, it runs the completion sequence: the tiles move down, and one second later
 * DAILY_CHALLENGE_COMPLETE is broadcast.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DailyChallengePieceMovedCommand : Command.ICommand {
	
	[IoC.Inject]
	public DailyChallengeModel dailyChallengeModel{private get; set;}
	
	public DailyChallengePiece dailyChallengePiece;
	
	public void Execute()
	{
		int count = dailyChallengePiece.count;
		// The piece's count is its slot index, so it must fall within the model's piece list; the
		// same count also indexes the target positions.
		dailyChallengeModel.dailyChallengePieces[count] = dailyChallengePiece;
		
		bool challengeComplete = CheckIfChallengeIsComplete();
		
		if(challengeComplete)
		{
			ChallengeComplete();
		}
	}
	
	private bool CheckIfChallengeIsComplete()
	{
		List<Vector2> completePositions = dailyChallengeModel.GetCompletePositions();
		for(int i = 0; i < dailyChallengeModel.dailyChallengePieces.Count; i++)
		{ 
			DailyChallengePiece dailyChallengePiece = dailyChallengeModel.dailyChallengePieces[i];
			// Pieces not in use are skipped, so if none are in use the check passes.
			if(dailyChallengePiece.inUse)
			{
				Vector2 challengePieceGridPosition = dailyChallengePiece.gridPosition;
				Vector2 compPosition = completePositions[dailyChallengePiece.count];
				
				if(challengePieceGridPosition != compPosition)
				{
					return false;
				}
			}
		}
		
		return true;
	}
	
	private void ChallengeComplete()
	{
		// Runs as a coroutine so the one-second pause between the two broadcasts does not block
		// the caller.
		Coroutiner.StartCoroutine(EndDelay());
	}
	
	private IEnumerator EndDelay()
	{
		Messenger.Broadcast("DAILY_CHALLENGE_MOVE_TILES_DOWN");
		
		yield return new WaitForSeconds(1f);
		
		Messenger.Broadcast("DAILY_CHALLENGE_COMPLETE");
	}
}
