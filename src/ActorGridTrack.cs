using UnityEngine;

/// <summary>
/// A straight track along the tile grid's x, gridLength tiles long and centred on its position: it
/// takes all its tiles, so nothing else is placed on them. It is scenery, never targeted.
/// </summary>
public class ActorGridTrack : ActorBase
{
	public int gridLength = 3;

	public override void Init()
	{
		addToTileGrid = false;
		base.Init();
		touched = true;
		Vector3[] positions = new Vector3[gridLength];
		for (int i = 0; i < gridLength; i++)
		{
			positions[i] = transform.localPosition + new Vector3(i - gridLength / 2, 0f, 0f);
		}
		Messenger.Broadcast("SET_GRID_POSITIONS_IN_USE", positions);
	}
}
