/*
 * Builds an opaque Unity Color from 0–255 channel values by dividing each by 255.
 */
using UnityEngine;

public static class TextColortUtil
{
	public static Color ConvertColor(int r, int g, int b)
	{
		return new Color((r / 255.0f), (g / 255.0f), (b / 255.0f));
	}
}
