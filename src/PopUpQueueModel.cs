using System.Collections.Generic;

/// <summary>
/// Contains the collections for pop-ups queueing the background.
/// </summary>
public class PopUpQueueModel
{
	#region Variables
	
	/// <summary>
	/// All the popups that are waiting for the background screen; queued up.
	/// </summary>
	private List<PopUpData> popUps = new List<PopUpData>();
	
	#endregion
	
	#region Functions

	/// <summary>
	/// Getter to the next available pop-up in the queue.
	/// </summary>
	public PopUpData GetNextPopUp() {
		// The front pop-up is only peeked; it stays queued until RemovePopUp is called for it.
		if (popUps.Count > 0) {
			return popUps[0];
		}
		// An empty queue yields a placeholder with a null popUp and no audio instead of null, so
		// callers test data.popUp.
		PopUpData data = new PopUpData();
		data.popUp = null;
		data.audioType = AudioType.None;
		return data;
	}

	/// <summary>
	/// Adds a pop-up to the queue.
	/// </summary>
	public void AddPopUp(PopUpData popUpData) {
		popUps.Add(popUpData);
		// Listeners are told after the pop-up is already in the list, so they can read it straight
		// away.
		Messenger.Broadcast("POP_UP_ADDED_TO_QUEUE");
	}

	/// <summary>
	/// Removes the provided pop-up from the queue.
	/// </summary>
	/// <param name="data">
	/// Pop-up data to the popup to be removed from the queue.
	/// </param>
	public void RemovePopUp(PopUpData data) {
		// Removes only the first equal entry; a pop-up queued twice stays once.
		popUps.Remove(data);
	}

	/// <summary>
	/// Removes all pop-ups from the queue.
	/// </summary>
	public void RemoveAllPopUps() {
		popUps.Clear();
	}
	
	#endregion
}
