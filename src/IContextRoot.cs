using UnityEngine;

using IoC;

/// <summary>
/// Exposes the IoC container for this object's context.
/// </summary>
public interface IContextRoot
{
	/// <summary>
	/// The IoC container associated with this game object.
	/// </summary>
	IContainer container { get; }
}
