/*
 * Models a 9 by 6 floor of tiles, with x from -4 to 4 and z from -3 to 2, as nested dictionaries
 * keyed by float x and then z. Each tile holds its object, an in-use flag, an exit-switch flag and
 * whether projectiles may be thrown from it. Objects are placed by their local position, so that
 * position must sit exactly on whole grid values. The random placement methods draw whole numbers
 * across the same ranges and retry until they hit a free tile.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public struct TileGridKey
{
	public readonly float x;
	public readonly float z;

	public TileGridKey(float x, float z){
		this.x = x;
		this.z = z;
	}
}

public class TileGridModel
{
	private Dictionary<float, Dictionary<float, TileGridInfo>> tileGrid;

	/// <summary>
	/// These bounds drive only CreateTileGrid and RemoveAllItemsFromGrid; the random methods use
	/// fixed ranges that match the defaults.
	/// </summary>
	public float startX = -4;
	public float endX = 4;
	public float startZ = -3;
	public float endZ = 2;
	
	public TileGridModel(){
		tileGrid = new Dictionary<float, Dictionary<float, TileGridInfo>>();
		CreateTileGrid();
	}

	private void CreateTileGrid(){
		for(float x = startX; x <= endX; x++){
			for(float z = startZ; z <= endZ; z++){
				TileGridInfo tileGridInfo = new TileGridInfo();
				tileGridInfo.inUse = false;
				// Rows z = -3 and -2 cannot throw projectiles; the other four rows can.
				tileGridInfo.throwProjectile = z < -1? false: true;

				if(!tileGrid.ContainsKey(x)){
					tileGrid[x] = new Dictionary<float, TileGridInfo>();
				}

				tileGrid[x][z] = tileGridInfo;
			}
		}
	}

	private bool HasFreeTile(){
		foreach(Dictionary<float, TileGridInfo> column in tileGrid.Values){
			foreach(TileGridInfo tileGridInfo in column.Values){
				if(!tileGridInfo.inUse){
					return true;
				}
			}
		}
		return false;
	}

	public Dictionary<float, Dictionary<float, TileGridInfo>> GetTileGrid(){
		return tileGrid;
	}

	public void AddItemToGrid(GameObject gameObject){
		float x = gameObject.transform.localPosition.x;
		float z = gameObject.transform.localPosition.z;
		// Indexing throws KeyNotFoundException when the position is off the grid; unlike
		// RemoveItemFromGrid, this method does no bounds check.
		TileGridInfo tileGridInfo = tileGrid[x][z];
		tileGridInfo.gameObject = gameObject;
		tileGridInfo.inUse = true;
		tileGrid[x][z] = tileGridInfo;
	}

	public void AddItemToRandomPosition(GameObject gameObject)
	{
		if(!HasFreeTile()){
			return;
		}
		// Random.Range with integers excludes the maximum, so x runs from -4 to 4 and z from -3 to
		// 2, matching the grid.
		int randomX = UnityEngine.Random.Range(-4, 5);
		int randomZ = UnityEngine.Random.Range(-3, 3);
		float x = randomX;
		float z = randomZ;

		// Retries by recursion until a free tile is found; the check above ensures one exists.
		if(tileGrid[x][z].inUse == true){
			AddItemToRandomPosition(gameObject);
			return;
		}
		float y = gameObject.transform.localPosition.y;
		gameObject.transform.localPosition =  new Vector3(x, y, z);
		AddItemToGrid(gameObject);
	}
	
	/// <summary>
	/// Retries like AddItemToRandomPosition but without its free tile check, so a full grid never
	/// returns. The tile is not marked as in use.
	/// </summary>
	public Vector3 GetRandomyEmptyPosition()
	{
		int randomX = UnityEngine.Random.Range(-4, 5);
		int randomZ = UnityEngine.Random.Range(-3, 3);
		float x = randomX;
		float z = randomZ;
		
		if(tileGrid[x][z].inUse == true){
			return GetRandomyEmptyPosition();
		}
		// y is always 0 here, unlike AddItemToRandomPosition, which keeps the object's own height.
		return new Vector3(x, 0, z);
	}
	
	/// <summary>
	/// Acts only on an exit switch: its actor is destroyed and the new object takes the tile, with
	/// the exit-switch flag left set. Any other tile is left unchanged.
	/// </summary>
	public void AddItemToGridDestroyExitSwitch(GameObject gameObject){
		float x = gameObject.transform.localPosition.x;
		float z = gameObject.transform.localPosition.z;
		TileGridInfo tileGridInfo = tileGrid[x][z];
		if(tileGridInfo.exitSwitch == true){
			IActor actor = (IActor) tileGridInfo.gameObject.GetComponent(typeof(IActor));
			actor.DestroyActor();
			
			tileGridInfo.gameObject = gameObject;
			tileGridInfo.inUse = true;
			tileGrid[x][z] = tileGridInfo;
		}
	}
	
	public void AddExitSwitchToGrid(GameObject gameObject){
		float x = gameObject.transform.localPosition.x;
		float z = gameObject.transform.localPosition.z;
		TileGridInfo tileGridInfo = tileGrid[x][z];
		tileGridInfo.gameObject = gameObject;
		tileGridInfo.inUse = true;
		tileGridInfo.exitSwitch = true;
		tileGrid[x][z] = tileGridInfo;
	}
	
	/// <summary>
	/// Marks tiles busy without attaching an object; every position must be on the grid or the
	/// lookup throws.
	/// </summary>
	public void SetGridPositionInUse(Vector3[] positions){
		for(int i = 0; i < positions.Length; i ++){
			Vector3 gridPos = positions[i];
			TileGridInfo tileGridInfo = tileGrid[gridPos.x][gridPos.z];
			tileGridInfo.inUse = true;
			tileGrid[gridPos.x][gridPos.z] = tileGridInfo;
		}
	}

	/// <summary>
	/// Positions with no tile are ignored; otherwise the tile's object, in-use and exit-switch
	/// fields are all cleared.
	/// </summary>
	public void RemoveItemFromGrid(GameObject gameObject){
		float x = gameObject.transform.localPosition.x;
		float z = gameObject.transform.localPosition.z;
		
		if(tileGrid.ContainsKey(x) && tileGrid[x].ContainsKey(z)){
			TileGridInfo tileGridInfo = tileGrid[x][z];
			tileGridInfo.gameObject = null;
			tileGridInfo.inUse = false;
			tileGridInfo.exitSwitch = false;
			tileGrid[x][z] = tileGridInfo;
		}
	}
	
	/// <summary>
	/// Clears only the in-use flags; object references and exit-switch flags remain, so
	/// IsExitSwitch still reports old switches.
	/// </summary>
	public void RemoveAllItemsFromGrid(){
		for(float x = startX; x <= endX; x++){
			for(float z = startZ; z <= endZ; z++){
				
				TileGridInfo tileGridInfo = tileGrid[x][z];
				tileGridInfo.inUse = false;
				tileGrid[x][z] = tileGridInfo;
			}
		}
	}

	/// <summary>
	/// The current tile is freed first, so the new random position may be the same tile.
	/// </summary>
	public void MoveObjetIntoRandomPosition(GameObject gameObject){
		RemoveItemFromGrid(gameObject);
		AddItemToRandomPosition(gameObject);
	}

	public bool CanThrowProjectile(GameObject gameObject){
		return true;
	}

	/// <summary>
	/// IsValidTile, IsTileInUse and IsExitSwitch all return false for positions off the grid
	/// instead of throwing.
	/// </summary>
	public bool IsValidTile(float x, float z){
		if(tileGrid.ContainsKey(x) && tileGrid[x].ContainsKey(z)){
			return true;
		}
		return false;
	}

	public bool IsTileInUse(float x, float z){
		if(tileGrid.ContainsKey(x) && tileGrid[x].ContainsKey(z)){
			if(tileGrid[x][z].inUse == true){
				return true;
			}
		}
		return false;
	}
	
	public bool IsExitSwitch(float x, float z){
		if(tileGrid.ContainsKey(x) && tileGrid[x].ContainsKey(z)){
			if(tileGrid[x][z].exitSwitch == true){
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Prints the in-use flags as rows, z = 2 at the top down to -3, with x from -4 on the left to
	/// 4 on the right.
	/// </summary>
	private void LogGrid(){
		Debug.Log(	tileGrid[-4][2].inUse 	+ " " + tileGrid[-3][2].inUse 	+ " " + tileGrid[-2][2].inUse 	+ " " + tileGrid[-1][2].inUse	 	+ " " + tileGrid[0][2].inUse  + " "  + tileGrid[1][2].inUse	+ " " + tileGrid[2][2].inUse 	+ " " + tileGrid[3][2].inUse 	+ " " + tileGrid[4][2].inUse + " \n" + 
					tileGrid[-4][1].inUse 	+ " " + tileGrid[-3][1].inUse 	+ " " + tileGrid[-2][1].inUse 	+ " " + tileGrid[-1][1].inUse	 	+ " " + tileGrid[0][1].inUse  + " "  + tileGrid[1][1].inUse	+ " " + tileGrid[2][1].inUse 	+ " " + tileGrid[3][1].inUse 	+ " " + tileGrid[4][1].inUse + " \n" + 
					tileGrid[-4][0].inUse 	+ " " + tileGrid[-3][0].inUse 	+ " " + tileGrid[-2][0].inUse 	+ " " + tileGrid[-1][0].inUse	 	+ " " + tileGrid[0][0].inUse  + " "  + tileGrid[1][0].inUse	+ " " + tileGrid[2][0].inUse 	+ " " + tileGrid[3][0].inUse	+ " " + tileGrid[4][0].inUse + " \n" + 
					tileGrid[-4][-1].inUse 	+ " " + tileGrid[-3][-1].inUse 	+ " " + tileGrid[-2][-1].inUse 	+ " " + tileGrid[-1][-1].inUse 	+ " " + tileGrid[0][-1].inUse + " "  + tileGrid[1][-1].inUse	+ " " + tileGrid[2][-1].inUse 	+ " " + tileGrid[3][-1].inUse 	+ " " + tileGrid[4][-1].inUse + " \n" +
					tileGrid[-4][-2].inUse 	+ " " + tileGrid[-3][-2].inUse 	+ " " + tileGrid[-2][-2].inUse 	+ " " + tileGrid[-1][-2].inUse 	+ " " + tileGrid[0][-2].inUse + " "  + tileGrid[1][-2].inUse	+ " " + tileGrid[2][-2].inUse 	+ " " + tileGrid[3][-2].inUse 	+ " " + tileGrid[4][-2].inUse + " \n" + 
					tileGrid[-4][-3].inUse 	+ " " + tileGrid[-3][-3].inUse 	+ " " + tileGrid[-2][-3].inUse 	+ " " + tileGrid[-1][-3].inUse 	+ " " + tileGrid[0][-3].inUse + " "  + tileGrid[1][-3].inUse	+ " " + tileGrid[2][-3].inUse 	+ " " + tileGrid[3][-3].inUse 	+ " " + tileGrid[4][-3].inUse );
	}
}
