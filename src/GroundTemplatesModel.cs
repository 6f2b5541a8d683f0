using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The ground template sets of the run: the set in use and the one picked at a warp, the template
/// names the scene pools (with the boss template), the template each area uses, the templates in
/// the current and the previous area, and the sets offered at the next warp.
/// </summary>
public class GroundTemplatesModel
{
	public readonly int maxGroundTemplates = 3;

	public readonly int groundTemplateAreaPoolCount = 2;

	/// <summary>
	/// The set in use; the warp swaps it for groundTemplateSelected.
	/// </summary>
	public GroundTemplates groundTemplates;

	public GroundTemplates groundTemplateSelected;

	public string bossGroundTemplateName;

	public List<string> groundTemplateNames = new List<string>();

	public GameObject currentAreaGroundTemplate;

	public GameObject previousAreaGroundTemplate;

	private Dictionary<Transform, string> areaGroundTemplateNames = new Dictionary<Transform, string>();

	private List<GroundTemplates> nextAvailableGroundTemplates = new List<GroundTemplates>();

	/// <summary>
	/// The first warp offers the set the run started with in the middle, the default choice.
	/// </summary>
	public GroundTemplates forcedGroundTemplate
	{
		get { return groundTemplates; }
	}

	public void SetAreaGroundTemplate(string groundTemplateName, Transform area)
	{
		areaGroundTemplateNames[area] = groundTemplateName;
	}

	public string GetAreaGroundTemplateName(Transform area)
	{
		string groundTemplateName;
		areaGroundTemplateNames.TryGetValue(area, out groundTemplateName);
		return groundTemplateName;
	}

	public void AddNextAvailableGroundTemplate(GroundTemplates groundTemplate)
	{
		nextAvailableGroundTemplates.Add(groundTemplate);
	}

	public void ClearNextAvailableGroundTemplates()
	{
		nextAvailableGroundTemplates.Clear();
	}

	public List<GroundTemplates> GetNextAvailableGroundTemplates()
	{
		return nextAvailableGroundTemplates;
	}

	/// <summary>
	/// A new set can be warped to only when the scene pools ground templates.
	/// </summary>
	public bool GenerateNewGroundTemplate()
	{
		return groundTemplateNames.Count > 0;
	}

	/// <summary>
	/// The player chooses at a warp when a full row of sets is offered, as the select screen shows
	/// them.
	/// </summary>
	public bool CanChooseNextArea()
	{
		return nextAvailableGroundTemplates.Count == maxGroundTemplates;
	}

	public bool IsCannonBossGroundTemplate()
	{
		return groundTemplates == GroundTemplates.MermaidLagoon;
	}

	public bool IsKrakenBossGroundTemplate()
	{
		return groundTemplates == GroundTemplates.GhostShip;
	}

	public GroundTemplateSprites GetGroundTemplateSprite(GroundTemplates groundTemplate)
	{
		return (GroundTemplateSprites)(int)groundTemplate;
	}

	/// <summary>
	/// The thrown fruit follows the set in use, as the pools swap it: oranges on the ghost ship,
	/// snowballs in the arctic village, bananas elsewhere.
	/// </summary>
	public EnemyProjectileType GetGroundTemplateProjectile()
	{
		switch (groundTemplates)
		{
			case GroundTemplates.GhostShip:
				return EnemyProjectileType.Orange;
			case GroundTemplates.ArcticVillage:
				return EnemyProjectileType.Snow;
			default:
				return EnemyProjectileType.Banana;
		}
	}
}
