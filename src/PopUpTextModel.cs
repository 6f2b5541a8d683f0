/*
 * Tracks in-game pop-up labels in two separate stores: first-in, first-out lists per pop-up type,
 * and one flat list that is removed from by index. A label added to one store is not seen by the
 * other.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PopUpTextModel
{
	private Dictionary<PopUpTextType, List<InGamePopUpLabel>> popUpDic;
	private IList<InGamePopUpLabel> popUpLabels = new List<InGamePopUpLabel>();
	
	public PopUpTextModel(){
		// Every enum value gets an empty list up front, so the per-type methods can index the
		// dictionary without checking for a missing key.
		popUpDic = new Dictionary<PopUpTextType, List<InGamePopUpLabel>>(PopUpTextTypeEnumComparer.Instance);
		Array values = Enum.GetValues(typeof(PopUpTextType));
		foreach( PopUpTextType enumvar in values)
		{
			popUpDic[enumvar] = new List<InGamePopUpLabel>();
		}
	}
	
	public void AddLabel(InGamePopUpLabel label, PopUpTextType type){
		popUpDic[type].Add(label);
	}
	
	public List<InGamePopUpLabel> GetPopUpTextTypes(PopUpTextType type){
		if(popUpDic.ContainsKey(type)){
			return popUpDic[type];
		}
		return null;
	}
	
	/// <summary>
	/// Labels are appended, so index 0 is the oldest; returns null when that type has none.
	/// </summary>
	public InGamePopUpLabel RemoveOldestLabel(PopUpTextType type){
		if(popUpDic[type].Count > 0){
			InGamePopUpLabel label = popUpDic[type][0];
			popUpDic[type].Remove(label);
			return label;
		}
		return null;
	}
	
	public void RemoveLabel(InGamePopUpLabel inGamePopUpLabel, PopUpTextType type){
		popUpDic[type].Remove(inGamePopUpLabel);
	}
	
	public void AddPopUpLabel(InGamePopUpLabel inGamePopUpLabel)
	{
		popUpLabels.Add(inGamePopUpLabel);
	}
	
	/// <summary>
	/// Returns null when pos is at or past the end.
	/// </summary>
	public InGamePopUpLabel RemovePopUpLabelAt(int pos)
	{
		if(popUpLabels.Count > pos)
		{
			InGamePopUpLabel inGamePopUpLabel = popUpLabels[pos];
			popUpLabels.RemoveAt(pos);
			return inGamePopUpLabel;
		}
		return null;
	}
}
