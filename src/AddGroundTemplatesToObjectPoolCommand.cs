/*
 * Registers the ground template prefabs of one template set with the object pool model, then
 * updates the pool and broadcasts GROUND_TEMPLATES_POOLED. The set's folder comes from the
 * groundTemplates property, which the caller assigns before each Execute; names and copy counts
 * come from GroundTemplatesModel.
 */
using IoC;
using UnityEngine;

public class AddGroundTemplatesToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/GroundTemplates/";
	
	public AddGroundTemplatesToObjectPoolCommand()
	{
		
	}
	
	[Inject]
    public ObjectPoolModel model { private get; set; }

	[Inject]
	public GroundTemplatesModel groundTemplatesModel { private get; set; }
	
	/// <summary>
	/// Not injected; GameObjectPoolController sets it from the event argument just before calling
	/// Execute.
	/// </summary>
	public GroundTemplates groundTemplates { private get; set; }
	
	public void Execute()
	{
		// The folder is the enum value's name under the templates directory, followed by a slash.
		string dir = AddGroundTemplatesToObjectPoolCommand.DIR + groundTemplates.ToString() + "/";
		
		for(int i = 0; i < groundTemplatesModel.groundTemplateNames.Count; i++)
		{
			string type = groundTemplatesModel.groundTemplateNames[i];
			Create(type, dir, groundTemplatesModel.groundTemplateAreaPoolCount);
			
		}
		
		string bossGroundTemplateName = groundTemplatesModel.bossGroundTemplateName;
		// The boss template is added after the regular ones, with a single copy.
		Create(bossGroundTemplateName, dir, 1);
		
		// This command updates the pool itself because it runs from an event, outside the
		// controller's build sequence.
		model.UpdateObjectPool();

		// The broadcast comes after the update, so the enemy and enemy projectile swap commands
		// listening for it run against the updated pool.
		Messenger.Broadcast("GROUND_TEMPLATES_POOLED");
	}
	
	private void Create(string type, string dir, int count = 2)
	{
	    ObjectPoolEntry entry = new ObjectPoolEntry();
		GameObject prefab = Resources.Load(dir + type) as GameObject;
		// A name with no asset gets an empty GameObject carrying that name, so the loop goes on
		// instead of failing on prefab.name.
		if(prefab == null)
		{
			prefab = new GameObject();
			prefab.name = type;
		}

	    entry.Prefab = prefab;
	    entry.Count = count;
	    entry.name = prefab.name;
		
	    this.model.AddObjectPoolEntry(entry);
	}
}
