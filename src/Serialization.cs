/// <summary>
/// The game's serialization helpers; the alert and analytics services import the namespace.
/// </summary>
namespace Serialization
{
}
