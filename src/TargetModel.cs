/*
 * Keeps a list of target data; GetTargets returns that same list, so changes made by callers act
 * on the model directly.
 */
using System.Collections.Generic;
using UnityEngine;

public class TargetModel 
{
	public float targetY = 0.4f;
	private List<TargetData> targets = new List<TargetData>();
	public GameObject target;

	public void AddTarget(TargetData target)
	{
		targets.Add(target);
	}

	public void RemoveTarget(TargetData target)
	{
		targets.Remove(target);
	}

	public List<TargetData> GetTargets()
	{
		return targets;
	}
}
