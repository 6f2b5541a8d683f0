/*
 * Serializable wrapper around one list of ActorData, letting a list of these nest inside
 * ActorLevelData.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class AreaListData
{
	public List<ActorData> actorDataList;
}
