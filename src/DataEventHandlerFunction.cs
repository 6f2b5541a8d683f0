/// <summary>
/// Listener signature for events that carry a CEvent payload.
/// </summary>
public delegate void DataEventHandlerFunction(CEvent e);
