/// <summary>
/// Injects scene scripts, which Unity makes rather than the container, from the container of the
/// current scene root.
/// </summary>
public static class MonoInjection
{
	public static IContainer container { get; set; }

	public static void Inject(object target)
	{
		container.Inject(target);
	}
}
