/*
 * Pairs one item type's sale and trial dictionaries with a grid of objects keyed by K.
 */
using UnityEngine;
using System.Collections.Generic;

public struct SaleIcons<T, K>
{
	public Dictionary<T, Backend.Shared.Model.SaleEvent> saleDic{ get; set; }
	public Dictionary<T, Backend.Shared.Model.SaleEvent> trialDic{ get; set; }
	public Dictionary<K, GameObject> grid{ get; set; }
}
