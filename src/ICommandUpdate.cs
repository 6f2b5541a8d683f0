/*
 * A command that also offers an Update method.
 */
using UnityEngine;
using Command;

public interface ICommandUpdate : ICommand
{
	void Update();
}
