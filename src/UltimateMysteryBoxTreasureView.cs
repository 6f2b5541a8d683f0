/*
 * Serializable record pairing a treasure with its 3D asset and its selectable panel.
 */
using UnityEngine;
using StateManager.GameEvent;
using IoC;
using View.TreasureScreen;

[System.Serializable]
public class UltimateMysteryBoxTreasureView
{
	public GameObject treasureAsset;
	public GameObject treasurePanel;
	public UltimateMysteryBoxTreasure treasure;
}
