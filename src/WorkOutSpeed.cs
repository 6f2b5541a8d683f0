/*
 * Picks a speed from a list by 1-based index, using the last entry for indexes past the end and
 * zero for an empty list.
 */
using System.Collections.Generic;

public class WorkOutSpeed
{
	public WorkOutSpeed()
	{
	}

	public static int GetSpeed(List<int> speedList, int index)
	{
		int speedFinal = 0;
		if(speedList.Count > 0)
		{
			int speedListMaxIndex = speedList.Count - 1;
			// With [2, 4, 6], index 1 gives 2 and index 5 gives 6.
			int speedListCurrentIndex = index -1;
			if(speedListCurrentIndex < speedListMaxIndex)
			{
				speedFinal = speedList[speedListCurrentIndex];
			}
			else
			{
				speedFinal = speedList[speedListMaxIndex];
			}
		}

		return speedFinal;
	}

	public static float GetSpeed(List<float> speedList, int index)
	{
		float speedFinal = 0f;
		if(speedList.Count > 0)
		{
			int speedListMaxIndex = speedList.Count - 1;
			// The float overload follows the same indexing rule.
			int speedListCurrentIndex = index -1;
			if(speedListCurrentIndex < speedListMaxIndex)
			{
				speedFinal = speedList[speedListCurrentIndex];
			}
			else
			{
				speedFinal = speedList[speedListMaxIndex];
			}
		}
		return speedFinal;
	}
}
