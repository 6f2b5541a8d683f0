/*
 * Describes one daily challenge piece: its name string, a count, its grid position and whether it
 * is in use.
 */
using UnityEngine;

public struct DailyChallengePiece{
	
	public string piece;
	public int count;
	public Vector2 gridPosition;
	public bool inUse;
	
	
}
