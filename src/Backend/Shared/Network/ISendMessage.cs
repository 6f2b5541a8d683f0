/*
 * Sends a message to an endpoint, with or without a JSON body, reporting back through a
 * bool-and-string callback.
 */
namespace Backend.Shared.Network
{
	public interface ISendMessage
	{
		void SendMessage(string json, string endpoint, System.Action<bool, string> callback);
		void SendMessage(string endpoint, System.Action<bool, string> callback);
	}
}
