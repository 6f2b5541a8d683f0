/// <summary>
/// An event bus contract. Listeners are registered under either a string name or an integer ID,
/// using a handler that takes no data or one that takes a CEvent, and they are removed with the
/// same key and handler. dispatchEvent and dispatch both send an event by ID or by name, with or
/// without an object payload, and clearEvents is also declared.
/// </summary>
public interface IDispatcher {
	
	void addEventListener (string eventName, EventHandlerFunction handler);
	void addEventListener (int eventID, EventHandlerFunction handler);
	
	void addEventListener (string eventName, DataEventHandlerFunction handler);
	void addEventListener (int eventID, DataEventHandlerFunction handler);
	
	void removeEventListener (string eventName, EventHandlerFunction handler);
	void removeEventListener (int eventID, EventHandlerFunction handler);
	
	void removeEventListener (string eventName, DataEventHandlerFunction handler);
	void removeEventListener (int eventID, DataEventHandlerFunction handler);
	
	
	void dispatchEvent (int eventID);
	
	void dispatchEvent (int eventID, object data);
	
	void dispatchEvent (string eventName);
	
	void dispatchEvent (string eventName, object data);
	
	
	
	
	//Same as dispatchEvent but shorter
	void dispatch (int eventID);
	
	void dispatch (int eventID, object data);
	
	void dispatch (string eventName);
	
	void dispatch (string eventName, object data);
	
		
	void clearEvents();
}
