/*
 * String keys for exit events; ExitMediator broadcasts EXIT_RESET after setting thresholds.
 */
using UnityEngine;

public class ExitMessage
{
	public const string EXIT_RESET = "EXIT_RESET";
	public const string EXIT_TRIGGER = "EXIT_TRIGGER";
	public const string EXIT_END = "EXIT_END";
	public const string EXIT_PHASE = "EXIT_PHASE";

}
