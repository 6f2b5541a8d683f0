/*
 * Settings for one in-game pop-up text: its parent, position, font, scale and pixel size, text
 * colour and priority, and whether the position comes from 3D.
 */
using UnityEngine;

public struct InGamePopUp {
	public GameObject parent;
	public Vector3 objectPosition;
	public UIFont font;
	public float scale;
	public float pixelSize;
	public PopUpTextColor popUptextColor;
	public PopUpTextPriority popUpTextPriority;
	public bool positionFrom3D;
}
