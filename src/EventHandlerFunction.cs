/// <summary>
/// Listener signature for events that carry no data.
/// </summary>
public delegate void EventHandlerFunction();
