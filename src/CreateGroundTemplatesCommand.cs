/*
 * Prepares all ground templates up front. For each template name it takes
 * groundTemplateAreaPoolCount instances from the pool, plus one boss template. Each one gets its
 * child meshes combined and a box collider added, and is parked at z = -20. A coroutine then
 * returns the whole batch to the pool, so later add commands draw copies that are already
 * prepared; with 3 names and a count of 2, seven objects are built.
 */
using System.Collections;
using System.Collections.Generic;
using Command;
using IoC;
using UnityEngine;

public class CreateGroundTemplatesCommand : ICommand
{
	[Inject]
	public GroundTemplatesModel groundTemplatesModel { protected get; set; }

	[Inject]
	public ObjectPoolModel objectPoolModel { protected get; set; }

	public void Execute()
	{
		CombineMeshes();
	}

	private void CombineMeshes()
	{
		Vector3 pos = new Vector3(0, 0, -20);
		List<GameObject> groundTemplates = new List<GameObject>();
		List<string> groundTemplateNames = groundTemplatesModel.groundTemplateNames;

		for(int i = 0; i < groundTemplateNames.Count; i++)
		{
			for(int j = 0; j < groundTemplatesModel.groundTemplateAreaPoolCount; j++)
			{
				GameObject groundTemplate = Create(groundTemplateNames[i], pos);

				// A pool miss returns null here and is left out of the batch.
				if(groundTemplate != null)
				{
					groundTemplates.Add(groundTemplate);
				}
			}
		}

		GameObject bossGroundTemplate = Create(groundTemplatesModel.bossGroundTemplateName, pos);
		groundTemplates.Add(bossGroundTemplate);

		Coroutiner.StartCoroutine(HideGroundTemplates(groundTemplates));
	}

	private GameObject Create(string name, Vector3 pos)
	{
		GameObject groundTemplate = objectPoolModel.GetObjectForType(name, true);

		if(groundTemplate != null)
		{
			CombineChildrenExtended combineChildrenExtended = groundTemplate.GetComponent<CombineChildrenExtended>();

			if(combineChildrenExtended != null)
			{
				combineChildrenExtended.Combine();
				// Removing the component after combining means a template that comes back from the
				// pool is not combined a second time.
				Object.Destroy(combineChildrenExtended);
			}

			AddBoxCollider(groundTemplate.transform);
			groundTemplate.transform.position = pos;
		}

		return groundTemplate;
	}

	private void AddBoxCollider(Transform template)
	{
		GameObject obj = new GameObject();
		BoxCollider boxCollider = obj.AddComponent<BoxCollider>();
		// A box 1 high, centred 0.5 below the child's origin, spans local y from -1 to 0, so its
		// top face sits level with the template's origin.
		boxCollider.size = new Vector3(15, 1, 11);
		boxCollider.center = new Vector3(0, -0.5f, 0);
		obj.transform.parent = template.transform;
		obj.transform.localPosition = Vector3.zero;
	}

	private IEnumerator HideGroundTemplates(List<GameObject> groundTemplates)
	{
		// Pooling waits until the end of the current frame, so the prepared templates stay active
		// through that frame.
		yield return new WaitForEndOfFrame();

		for(int i = 0; i < groundTemplates.Count; i++)
		{
			GameObject obj = groundTemplates[i];
			objectPoolModel.PoolObject(obj, null);
		}

		groundTemplates.Clear();
	}
}
