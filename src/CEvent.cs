/// <summary>
/// An event handed to a DataEventHandlerFunction by an IDispatcher.
/// </summary>
public class CEvent
{
}
