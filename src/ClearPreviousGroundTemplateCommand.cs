/*
 * Returns the model's previous ground template, which the add commands set, to the object pool
 * under no type name.
 */
using Command;
using IoC;

public class ClearPreviousGroundTemplateCommand : ICommand
{
	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	[Inject]
	public GroundTemplatesModel groundTemplatesModel { private get; set; }

	public void Execute()
	{
		objectPoolModel.PoolObject(groundTemplatesModel.previousAreaGroundTemplate, null);
	}
}
