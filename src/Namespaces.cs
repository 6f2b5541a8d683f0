// Namespaces of the game that its files import but whose classes are not among these scripts.

/// <summary>
/// The game's serialization helpers; the alert and analytics services import it.
/// </summary>
namespace Serialization
{
}

/// <summary>
/// The game's entities; the challenge and siege screens import it.
/// </summary>
namespace Entity
{
}

/// <summary>
/// The game's models; the weekly challenge screen imports it.
/// </summary>
namespace Model
{
}

/// <summary>
/// The game's event handlers; the cutlass select screen imports it.
/// </summary>
namespace EventHandlers
{
}

/// <summary>
/// The game's state manager events; the tutorial and treasure screens import it.
/// </summary>
namespace StateManager.GameEvent
{
}
