using UnityEngine;

/// <summary>
/// A scene's context object. Its Awake makes the scene root, whose constructor wires the scene,
/// and makes the root's container the one that MonoInjection.Inject uses.
/// </summary>
public class UnityContext<T> : MonoBehaviour where T : IContextRoot, new()
{
	protected virtual void Awake()
	{
		T root = new T();
		MonoInjection.container = root.container;
	}
}
