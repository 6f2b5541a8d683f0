using UnityEngine;
using Command;

/// <summary>
/// Mission commands receive amount and goal through setters only.
/// </summary>
public interface IMissionCommand : ICommand
{
	int amount { set; }
	int goal { set; }

}
